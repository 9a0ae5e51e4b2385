/*
 * Reads article groups from the FK_Warengruppe table and hands them out as ArticleGroupI rows: as
 * a typed list, as ID/name pairs, as names alone, or one row by ID. One constructor reads all
 * groups sorted by Bezeichnung, and the other adds a condition on the Parent column. GetInstance
 * shares a single unfiltered instance. Every query goes through AbstractTable's GetAll,
 * GetAllByField or GetByField, and CreateRowInstance supplies the ArticleGroupI wrapper that the
 * list methods then cast their rows to.
 */
using System;
using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class ArticleGroup : AbstractTable
    {
        private const string m_sTableWARENGRUPPE = "FK_Warengruppe";
        /// <summary>
        /// Column names that ArticleGroupI also uses as keys when it reads fields from a row.
        /// </summary>
        public const string m_sID = "WarengrpNr";
        public const string m_sPARENT = "Parent";
        public const string m_sBEZEICHNUNG = "Bezeichnung";
        public const string m_sBEZEICHNUNG_KURZ = "Bezeichnung_kurz";
        public const string m_sKONTIERUNG_INLAND = "Kontierung_inland";
        public const string m_sKONTIERUNG_AUSLAND = "Kontierung_ausland";

        private string m_sParentID;

        #region SINGLETON -----------------------------------------------------------------------
        /// <summary>
        /// Created on the first GetInstance call and never reset in this class, so every caller of
        /// GetInstance gets the same unfiltered object.
        /// </summary>
        static private ArticleGroup m_rT_ArticleGroup;
        #endregion SINGLETON -----------------------------------------------------------------------

        public ArticleGroup() : base(m_sTableWARENGRUPPE)
        { 
            m_sTableORDER_BY = m_sBEZEICHNUNG;
        }
        public ArticleGroup(string i_sParentID) : base(m_sTableWARENGRUPPE)
        {
            // Builds the condition Parent='<id>' and doubles each single quote as SQL string
            // literals require, so a parent ID of A'1 gives Parent='A''1'. A null ID becomes
            // Parent=''.
            m_saTableWHERE = new string[] { m_sPARENT + "='" + (i_sParentID ?? "").Replace("'", "''") + "'" };
            m_sTableORDER_BY = m_sBEZEICHNUNG;
            m_sParentID = i_sParentID;
        }
        #region SINGLETON -----------------------------------------------------------------------
        static public ArticleGroup GetInstance()
        {
            // Only the first call constructs the object; later calls return that same object, so
            // its state is shared between callers.
            if (m_rT_ArticleGroup == null)
            {
                m_rT_ArticleGroup = new ArticleGroup();
            }
            return m_rT_ArticleGroup;
        }
        #endregion SINGLETON -----------------------------------------------------------------------
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new ArticleGroupI(this, i_saData);
        }
        public List<ArticleGroupI> GetAll()
        {
            // If the base class returns null, the caller gets an empty list rather than null.
            List<AbstractTableI> rT_All = base.GetAll();
            List<ArticleGroupI> rT_ArticleGroupAll = new List<ArticleGroupI>();
            if (rT_All != null)
            {
                // The foreach casts each row to ArticleGroupI, so a row of any other type would
                // throw InvalidCastException.
                foreach (ArticleGroupI rT in rT_All)
                {
                    rT_ArticleGroupAll.Add(rT);
                }
            }
            return rT_ArticleGroupAll;
        }
        public KeyValuePair<string,string>[] GetAllID_Names(string i_sParentID = null)
        {
            List<AbstractTableI> rT_All = null;
            // Only null means no extra filter. An empty string is not null, so it is passed on to
            // GetAllByField as a Parent value.
            if (i_sParentID == null)
            {
                rT_All = base.GetAll();
            }
            else
            {
                rT_All = base.GetAllByField(m_sPARENT,i_sParentID);
            }
            List<KeyValuePair<string, string>> rT_KeyValueList = new List<KeyValuePair<string, string>>();
            if (rT_All != null)
            {
                foreach (ArticleGroupI rT in rT_All)
                {
                    // Each pair has WarengrpNr as its key and Bezeichnung as its value, in the
                    // order the base class returns the rows.
                    string sID = rT.GetID();
                    string sName = rT.GetName();
                    rT_KeyValueList.Add(new KeyValuePair<string, string>(sID, sName));
                }
            }
            return rT_KeyValueList.ToArray();
        }
        public string[] GetAllNames()
        {
            List<AbstractTableI> rT_All = base.GetAll();
            List<string> rT_NameList = new List<string>();
            if (rT_All != null)
            {
                foreach (ArticleGroupI rT in rT_All)
                {
                    string sName = rT.GetName();
                    rT_NameList.Add(sName);
                }
            }
            return rT_NameList.ToArray();
        }
        public ArticleGroupI GetByID(string i_sID)
        {
            // A null or empty ID returns null without any lookup.
            if (i_sID == null || i_sID == "")
            {
                return null;
            }
            // A direct cast: a null result stays null, but a row of another type would throw.
            return (ArticleGroupI)GetByField(m_sID, i_sID);
        }
    }
}
