/*
 * Keeps one company list per process, fetched from the API, and answers two queries over it. One
 * returns the names of companies that have a customer account number at their supplier. The other
 * finds the company whose supplier ID matches a given value. Product uses GetCompanyByID to show a
 * company's name in place of a supplier's own name. Because the instance is shared, the list is
 * downloaded at most once after it has loaded successfully.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BelsaRix
{
    public class CompanyList : API_Object
    {
        /// <summary>
        /// Created lazily by GetInstance. The private constructor makes that the only way to obtain
        /// an instance.
        /// </summary>
        private static CompanyList m_rInstance = null;
        /// <summary>
        /// Stays null while loading fails, so GetAll retries through GetXMLObject on later calls.
        /// </summary>
        private company[] m_aCompanies = null;

        private CompanyList()
        {
        }

        public static CompanyList GetInstance()
        {
            if (m_rInstance == null)
            {
                m_rInstance = new CompanyList();
            }
            return m_rInstance;
        }

        public company[] GetAll()
        {
            if (m_aCompanies == null)
            {
                companies xoCompanies = (companies)GetXMLObject();
                if (xoCompanies != null)
                {
                    m_aCompanies = xoCompanies.company;
                }
            }
            return m_aCompanies;
        }

        /// <summary>Gibt die Namen aller Firmen mit Kundennummer beim Lieferanten zurück.</summary>
        public List<string> GetAllPartnerNames()
        {
            // Only a null account number excludes a company here, so an empty string still counts.
            // Order follows the API response, and duplicate names are kept.
            List<string> lsNames = new List<string>();
            company[] caCompanies = GetAll();
            if (caCompanies != null)
            {
                foreach (company oCompany in caCompanies)
                {
                    supplier oSupplier = oCompany.supplier;
                    string sName = oCompany.name;
                    if (oSupplier != null &&
                          oSupplier.customerAccountNumber != null && sName != null)
                    {
                        lsNames.Add(sName);
                    }
                }
            }
            return lsNames;
        }

        /// <summary>Gibt die <see cref="company"/> zur Lieferanten-ID zurück.</summary>
        public company GetCompanyByID(long i_lID)
        {
            // Linear search that returns the first company whose supplier ID equals i_lID. It
            // returns null when nothing matches, when a company has no supplier, or when the list
            // could not be loaded.
            company[] caCompanies = GetAll();
            if (caCompanies != null)
            {
                foreach (company oCompany in caCompanies)
                {
                    supplier oSupplier = oCompany.supplier;
                    if (oSupplier != null && oSupplier.id == i_lID)
                    {
                        return oCompany;
                    }
                }
            }
            return null;
        }

        protected override System.Type Get_API_Class()
        {
            return typeof(companies);
        }

        protected override string GetURLPart()
        {
            return "company/distributor/company.xml?";
        }
    }
}
