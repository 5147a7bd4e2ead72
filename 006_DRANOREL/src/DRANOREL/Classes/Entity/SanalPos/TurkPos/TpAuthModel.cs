namespace DRANOREL.Entity.SanalPos.TurkPos
{
    // The gateway's authentication answer; the code reads none of its members yet.
    public class TpAuthModel
    {
    }
}
