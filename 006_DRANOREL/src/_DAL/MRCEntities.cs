namespace DRANOREL
{
    // The older name of MELRAVEXEntities, still constructed by its callers.
    public class MRCEntities : MELRAVEXEntities
    {
        public MRCEntities(string conStr) : base(conStr)
        {
        }
    }
}
