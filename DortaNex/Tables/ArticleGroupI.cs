/*
 * Read accessors for one FK_Warengruppe row. Each reads a field by a column constant from
 * ArticleGroup and returns the stored string. GetParent returns the same Parent value that
 * ArticleGroup's parent filter and GetAllID_Names compare against.
 */
using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class ArticleGroupI : AbstractTableI
    {
        private List<ArticleGroupI> m_rT_Children;

        public ArticleGroupI(ArticleGroup i_rArticleGroup, string[] i_saData) : base(i_rArticleGroup, i_saData)
        { }
        public string GetID()
        {
            return GetFieldValue(ArticleGroup.m_sID);
        }
        public string GetParent()
        {
            return GetFieldValue(ArticleGroup.m_sPARENT);
        }
        public string GetName()
        {
            return GetFieldValue(ArticleGroup.m_sBEZEICHNUNG);
        }
        public string GetNameShort()
        {
            return GetFieldValue(ArticleGroup.m_sBEZEICHNUNG_KURZ);
        }
        public string GetAccountNoInland()
        {
            return GetFieldValue(ArticleGroup.m_sKONTIERUNG_INLAND);
        }
    }
}
