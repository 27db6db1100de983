using System;

namespace InfoCenter.Persistence.Entities
{
    /// <summary>
    /// A reported computer, stored under its Name.
    /// </summary>
    public class Computer
    {
        public virtual string Name { get; set; }

        public virtual string Ip { get; set; }

        public virtual string UserName { get; set; }

        public virtual string OsVersion { get; set; }

        public virtual DateTime RecentActivity { get; set; }
    }
}
