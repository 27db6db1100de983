/*
 * Declares an empty class whose parameterless constructor performs no work.
 */
using NHibernate;
using NHibernate.Criterion;
using NUnit.Framework;

namespace InfoCenter.Persistence.Test {
    public class Test_Computer {
        public Test_Computer() {
        }
    }
}
