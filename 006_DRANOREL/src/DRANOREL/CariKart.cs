/*
 * Memberless serializable class, so only its type identity is ever serialized.
 */
using System;
using System.Transactions;

namespace DRANOREL
{
    #pragma warning disable CS1591

    [Serializable()]
    public class CariKart 
    {

    }
}
