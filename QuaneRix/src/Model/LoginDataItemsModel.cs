/*
 * Groups three DataTables for the login screen: user phone entries, districts and languages.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace QuaneRix.Model
{
    public class LoginDataItemsModel
    {
        public DataTable UserPhoneDataItems { get; set; }
        public DataTable DistrictDataItems { get; set; }
        public DataTable LanguageDataItems { get; set; }
    }
}
