/*
 * Reads customers from FK_Kunde sorted by Matchcode, and by default only the rows whose SheetNr is
 * above 0. GetInstance shares one instance whose filter is set by the argument of its first call.
 * GetAllID_Names builds KundenNr/Matchcode pairs, and GetByCustomerNo finds one customer by
 * KundenNr.
 */
using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class Customer : AbstractTable
    {
        public const string m_sTableKUNDE = "FK_Kunde";
        public const string m_sID = "SheetNr";
        public const string m_sKUNDEN_NR = "KundenNr";
        public const string m_sMATCHCODE = "Matchcode";
        public const string m_sKONTIERUNG_DEBITOREN_NR = "Kontierung_DebitorenNr";
        public const string m_sKONDITIONEN_WAEHRUNG = "Konditionen_Waehrung";

        /// <summary>
        /// When false, the constructor adds SheetNr &gt; 0; when true, no WHERE condition is set.
        /// </summary>
        bool m_bAll;

        #region SINGLETON -----------------------------------------------------------------------
        static private Customer m_rT_Customer;
        #endregion SINGLETON -----------------------------------------------------------------------

        public Customer(bool i_bAll = false)
            : base(m_sTableKUNDE)
        {
            m_bAll = i_bAll;
            if (m_bAll == false)
            {
                m_saTableWHERE = new string[] { m_sID + " > 0" };
            }
            m_sTableORDER_BY = m_sMATCHCODE;

        }
        #region SINGLETON -----------------------------------------------------------------------
        /// <summary>
        /// The default here is true, unlike the constructor's false. Only the first call's argument
        /// counts, so GetInstance(false) after GetInstance() still returns the unfiltered instance.
        /// </summary>
        static public Customer GetInstance(bool i_bAll = true)
        {
            if (m_rT_Customer == null)
            {
                m_rT_Customer = new Customer(i_bAll);
            }
            return m_rT_Customer;
        }
        #endregion SINGLETON -----------------------------------------------------------------------

        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new CustomerI(this, i_saData);
        }
        public KeyValuePair<string,string>[] GetAllID_Names()
        {
            List<AbstractTableI> rT_All = base.GetAll();
            List<KeyValuePair<string, string>> rT_KeyValueList = new List<KeyValuePair<string, string>>();
            if (rT_All != null)
            {
                foreach (CustomerI rT in rT_All)
                {
                    // The key is KundenNr, not the SheetNr column named by m_sID.
                    string sID = rT.GetCustomerNo();
                    string sName = rT.GetMatchcode();
                    rT_KeyValueList.Add(new KeyValuePair<string, string>(sID, sName));
                }
            }
            return rT_KeyValueList.ToArray();
        }
        public CustomerI GetByCustomerNo(string i_sCustomerNo)
        {
            return (CustomerI)GetByField(m_sKUNDEN_NR, i_sCustomerNo);
        }
    }
}
