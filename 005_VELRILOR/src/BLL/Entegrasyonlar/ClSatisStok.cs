/*
 * Holds one option text paired with a Guid ID, which each new instance fills from Guid.NewGuid
 * until the setter replaces it.
 */
using System;

namespace VELRILOR.Client
{
    public class ClSecenekler
    {
        #region Özellikler


        public Guid ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        Guid m_ID = Guid.NewGuid();


        private string m_Secenek = string.Empty;
        public string Secenek
        {
            get { return m_Secenek; }
            set { m_Secenek = value; }
        }
        #endregion


    }
}
