using System;
using System.Transactions;
using EntityFramework.BulkInsert.Extensions;

namespace DRANOREL
{
    #pragma warning disable CS1591

    [Serializable()]
    public class CariKart 
    {

    }
}
