/*
 * Describes one sale line (SatisEnt) and keeps a list of such lines that SatisBiz exposes. The
 * list sits in a static field, so every SatisBiz instance and every caller of the List property
 * reads and replaces the same list for the whole process. Getir hands back that shared list object
 * itself, so anything a caller adds or removes is seen by all other callers.
 */
using System;
using System.Collections.Generic;

namespace VELRILOR.Client
{
    public class ClSatisStok
    {
        public class SatisEnt
        {

            #region Özellikler

            private long m_UrunID = 0;
            public long UrunID
            {
                get { return m_UrunID; }
                set { m_UrunID = value; }
            }

            private string m_Barkod = string.Empty;
            public string Barkod
            {
                get { return m_Barkod; }
                set { m_Barkod = value; }
            }

            /// <summary>
            /// UrunAdi is the private field, and UrunAdi1 is the public property that reads and
            /// writes it.
            /// </summary>
            string UrunAdi = string.Empty;
            public string UrunAdi1
            {
                get { return UrunAdi; }
                set { UrunAdi = value; }
            }

            /// <summary>
            /// Starts at 1, so a line created without setting Miktar counts as one unit, while
            /// ToplamMiktar starts at 0.
            /// </summary>
            private float m_Miktar = 1;
            public float Miktar
            {
                get { return m_Miktar; }
                set { m_Miktar = value; }
            }
            private float m_ToplamMiktar;
            public float ToplamMiktar
            {
                get { return m_ToplamMiktar; }
                set { m_ToplamMiktar = value; }
            }

            private byte m_AdetTipi;
            public byte AdetTipi
            {
                get { return m_AdetTipi; }
                set { m_AdetTipi = value; }
            }

            private decimal m_BirimFiyat;
            public decimal BirimFiyat
            {
                get { return m_BirimFiyat; }
                set { m_BirimFiyat = value; }
            }

            /// <summary>
            /// Held as a string, unlike the decimal price and amount fields, so any parsing is left
            /// to whoever reads it.
            /// </summary>
            private string m_Indirim;
            public string Indirim
            {
                get { return m_Indirim; }
                set { m_Indirim = value; }
            }

            private decimal m_Tutar;
            public decimal Tutar
            {
                get { return m_Tutar; }
                set { m_Tutar = value; }
            }

            /// <summary>
            /// Defaults to true, so a new line is marked as KartliSatis unless a caller clears it.
            /// </summary>
            private bool m_KartliSatis = true;
            public bool KartliSatis
            {
                get { return m_KartliSatis; }
                set { m_KartliSatis = value; }
            }
            private byte m_KdvOrani = 0;
            public byte KdvOrani
            {
                get { return m_KdvOrani; }
                set { m_KdvOrani = value; }
            }

            private decimal m_SatisYuzdesi = 0;
            public decimal SatisYuzdesi
            {
                get { return m_SatisYuzdesi; }
                set { m_SatisYuzdesi = value; }
            }
            #endregion
        }
        public class SatisBiz
        {
            public List<SatisEnt> Getir()
            {
                try
                {
                    return List;
                }
                catch (Exception)
                {
                    return new List<SatisEnt>();
                }
            }
            private static List<SatisEnt> list = new List<SatisEnt>();
            /// <summary>
            /// Setting List swaps the shared list for every user at once; if null is assigned,
            /// Getir returns that null.
            /// </summary>
            public static List<SatisEnt> List
            {
                get { return list; }
                set { list = value; }
            }
        }
    }
}
