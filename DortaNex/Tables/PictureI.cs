/*
 * Wraps one picture row; GetID supplies the key that Picture.Insert updates by, and GetName reads
 * the file name column. Each returns null when the field is NULL.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// One article picture row.
    /// </summary>
    class PictureI : AbstractTableI
    {
        public PictureI(Picture i_rPicture, string[] i_saData) : base(i_rPicture, i_saData)
        { }

        public string GetID()
        {
            return GetFieldValue(Picture.m_sID);
        }
        public string GetName()
        {
            return GetFieldValue(Picture.m_sDATEINAME);
        }
    }
}
