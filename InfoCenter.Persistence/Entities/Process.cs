namespace InfoCenter.Persistence.Entities
{
    /// <summary>
    /// A process running on its Host.
    /// </summary>
    public class Process
    {
        public virtual string Name { get; set; }

        public virtual int Pid { get; set; }

        public virtual Computer Host { get; set; }
    }
}
