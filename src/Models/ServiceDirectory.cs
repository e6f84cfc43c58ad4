/*
 * Request and response shapes for the service directory: search filters, a short list row and a
 * full entry, the fields sent to add or edit an entry, image names, categories, and a combined
 * category-and-directory reply. All values are strings, so ids, codes, coordinates and flags
 * travel as text.
 */
using System.Collections.Generic;
using System.Data;

namespace TouchBaseWebAPI.Models
{
    /// <summary>
    /// Group and module pick the directory, and categoryid and updatedOn are further filters, all
    /// held as text.
    /// </summary>
    public class ServiceDirectorySearch
    {
        public string groupId { get; set; }
        public string moduleId { get; set; }
        public string updatedOn { get; set; }
        public string categoryid { get; set; }
    }

    /// <summary>
    /// A compact row for lists: four numbers without their country codes, two emails, address parts
    /// and the image, but no postal code, category or coordinates; ServiceDirectoryDetail holds
    /// those.
    /// </summary>
    public class ServiceDirectoryList
    {
        public string serviceId { get; set; }
        public string memberName { get; set; }
        public string designation { get; set; }
        public string rank { get; set; }
        public string telephoneNo1 { get; set; }
        public string telephoneNo2 { get; set; }
        public string mobileNo3 { get; set; }
        public string mobileNo4 { get; set; }
        public string email { get; set; }
        public string email2 { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string image { get; set; }
    }

    /// <summary>
    /// The pair that selects one entry: the entry id and its group id.
    /// </summary>
    public class ServiceDirDetail
    {
        public string serviceDirId { get; set; }
        public string groupId { get; set; }
    }

    /// <summary>
    /// The full entry: each of the four numbers and the fax has its own country code field,
    /// latitude and longitude are kept as text, and the image and its thumbnail are separate
    /// values.
    /// </summary>
    public class ServiceDirectoryDetail
    {
        public string serviceId { get; set; }
        public string memberName { get; set; }
        public string employeecode { get; set; }
        public string designation { get; set; }
        public string rank { get; set; }
        public string categoryId { get; set; }
        public string subcategoryId { get; set; }
        public string regional_head { get; set; }
        public string countryCode1 { get; set; }
        public string telephoneNo1 { get; set; }
        public string countryCode2 { get; set; }
        public string telephoneNo2 { get; set; }
        public string countryCode3 { get; set; }
        public string mobileNo3 { get; set; }
        public string countryCode4 { get; set; }
        public string mobileNo4 { get; set; }
        public string faxcountryCode { get; set; }
        public string faxno { get; set; }
        public string email { get; set; }
        public string email2 { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string postalcode { get; set; }
        public string addressCountry { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string serviceImage { get; set; }
        public string serviceThumbimage { get; set; }
    }

    /// <summary>
    /// Input to add or edit an entry. For category, subcategory, rank, designation and regional
    /// head it carries both the id and a display name, and it adds groupId, createdBy,
    /// transactionid and updatedOn, which the detail shape lacks.
    /// </summary>
    public class AddServiceDirectory
    {
        public string serviceId { get; set; }
        public string groupId { get; set; }
        public string categoryId { get; set; }
        public string categoryname { get; set; }
        public string subcategoryId { get; set; }
        public string subcategoryname { get; set; }
        public string memberName { get; set; }
        public string employeecode { get; set; }
        public string rank { get; set; }
        public string rankname { get; set; }
        public string designation { get; set; }
        public string designationname { get; set; }
        public string regional_head { get; set; }
        public string regionalheadname { get; set; }
        public string image { get; set; }
        public string countryCode1 { get; set; }
        public string telephoneNo1 { get; set; }
        public string countryCode2 { get; set; }
        public string telephoneNo2 { get; set; }
        public string countryCode3 { get; set; }
        public string mobileNo3 { get; set; }
        public string countryCode4 { get; set; }
        public string mobileNo4 { get; set; }
        public string faxcountryCode { get; set; }
        public string faxno { get; set; }
        public string email { get; set; }
        public string email2 { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string postalcode { get; set; }
        public string addressCountry { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string createdBy { get; set; }
        public string transactionid { get; set; }
        public string updatedOn { get; set; }
    }

    public class Imgname
    {
        public string imgName { get; set; }
    }

    public class ServiceCategoryList
    {
        public string categoryId { get; set; }
        public string categoryName { get; set; }
    }

    /// <summary>
    /// One category with its id, name and module, and isDeleted held as text.
    /// </summary>
    public class ClsCategory
    {
        public string categoryId { get; set; }
        public string categoryName { get; set; }
        public string moduleId { get; set; }
        public string isDeleted { get; set; }
    }

    /// <summary>
    /// Wraps a list of such categories under newCategory.
    /// </summary>
    public class ClsServiceCategory
    {
        public List<ClsCategory> newCategory { get; set; }
    }

    /// <summary>
    /// Pairs the typed category list with the directory as a raw DataSet; Json.NET writes a DataSet
    /// as an object of named tables, each an array of rows.
    /// </summary>
    public class ClsCompleteServiceDirectory
    {
        public ClsServiceCategory categoryList { get; set; }
        public DataSet serviceDirectoryList { get; set; }
    }

    /// <summary>
    /// Holds one search text; the JSON key binds to this property name, spelling included.
    /// </summary>
    public class AskcenterSearch
    {
        public string contant_search { get; set; }
    }
}
