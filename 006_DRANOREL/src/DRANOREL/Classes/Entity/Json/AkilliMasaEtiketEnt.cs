/*
 * Plain data shapes with no logic: AkilliMasaEtiketEnt holds a list of Adres plus two strings, and
 * Adres pairs an int with a string.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class AkilliMasaEtiketEnt
    {
        public List<Adres> S { get; set; }
        public string M { get; set; }
        public string K { get; set; }
    }

    public class Adres
    {
        public int T { get; set; }
        public string A { get; set; }
    }
}
