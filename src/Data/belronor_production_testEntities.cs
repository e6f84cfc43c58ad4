/*
 * Gives the rest of the API typed access to one relational database through Entity Framework 6, as
 * table sets and as wrappers around stored procedures. The model is built once from the entity
 * types: table names are the type names as written, and each type's key is its first reflected
 * property. Every wrapper follows one pattern. It turns each argument into an ObjectParameter,
 * using a typed null parameter when the argument is null. It then hands the parameters to the
 * ObjectContext behind this DbContext, which runs the named function import. Wrappers returning
 * int report an affected-row count, and those returning ObjectResult<T> stream mapped rows that
 * can be read only while the context is alive.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    /// <summary>
    /// Single context type for the whole schema. Each instance tracks its own entities and owns a
    /// database connection, so a caller should create one per unit of work and dispose it when
    /// done.
    /// </summary>
    public class belronor_production_testEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up a connection string with exactly this
        /// name in the application's configuration file. It throws if that entry is absent, rather
        /// than falling back to building a database name by convention.
        /// </summary>
        public belronor_production_testEntities()
            : base("name=belronor_production_testEntities")
        {
        }

        /// <summary>
        /// Entity Framework calls this the first time the model is needed for this context type and
        /// caches the resulting model. Changes made here therefore take effect only on a fresh
        /// application start, not per instance.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, code-first conventions would map type announcement_repeatdate to a
            // table called announcement_repeatdates. Once it is removed, every table name is the
            // entity type name exactly as spelled, so the type names must match the real table
            // names.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Applies to every entity type in the model and makes the property that
            // Type.GetProperties lists first the sole primary key. A type whose key is not that
            // first listed property therefore gets the wrong key. No composite key can arise here.
            // A type with no public properties fails at index 0 while the model is built, and
            // every context operation then fails.
            modelBuilder.Types().Configure(c => c.HasKey(c.ClrType.GetProperties()[0].Name));
        }

        /// <summary>
        /// Runs raw SQL through the underlying ObjectContext and maps each result column onto the
        /// property of T with the same name. Arguments can be DbParameter objects or plain values
        /// that the SQL refers to as {0}, {1} and so on. The returned ObjectResult can be
        /// enumerated only once, and it must be read before this context is disposed.
        /// </summary>
        public virtual ObjectResult<T> ExecuteStoreQuery<T>(string commandText, params object[] parameters)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreQuery<T>(commandText, parameters);
        }
        /// <summary>
        /// Every set below is virtual, so a derived context, for example one used in tests, can
        /// override it. Each maps to a table named after its entity type, not after the property
        /// name.
        /// </summary>
        public virtual DbSet<announcement_repeatdate> announcement_repeatdate { get; set; }
        public virtual DbSet<announcements_details> announcements_details { get; set; }
        public virtual DbSet<announcements_master> announcements_master { get; set; }
        public virtual DbSet<central_administrator_status> central_administrator_status { get; set; }
        /// <summary>
        /// The property name is plural, but the table is chat: table names come from the type name,
        /// and pluralization is switched off above.
        /// </summary>
        public virtual DbSet<chat> chats { get; set; }
        public virtual DbSet<country_master> country_master { get; set; }
        public virtual DbSet<degisnation_master_details> degisnation_master_details { get; set; }
        public virtual DbSet<degisnation_master_details_temp> degisnation_master_details_temp { get; set; }
        /// <summary>
        /// The table used here is deletedimage, as for chats, because the type name and not the
        /// property name decides the table.
        /// </summary>
        public virtual DbSet<deletedimage> deletedimages { get; set; }
        public virtual DbSet<designation_master> designation_master { get; set; }
        public virtual DbSet<designation_master_temp> designation_master_temp { get; set; }
        public virtual DbSet<document_details> document_details { get; set; }
        public virtual DbSet<document_safe> document_safe { get; set; }
        public virtual DbSet<event_details> event_details { get; set; }
        public virtual DbSet<event_details_member_response> event_details_member_response { get; set; }
        public virtual DbSet<event_master> event_master { get; set; }
        public virtual DbSet<event_question_options> event_question_options { get; set; }
        public virtual DbSet<event_questionnaire_master> event_questionnaire_master { get; set; }
        public virtual DbSet<event_repeatdate> event_repeatdate { get; set; }
        public virtual DbSet<external_link_master> external_link_master { get; set; }
        public virtual DbSet<feedback_master> feedback_master { get; set; }
        public virtual DbSet<gallery_image_details> gallery_image_details { get; set; }
        public virtual DbSet<gallery_master> gallery_master { get; set; }
        public virtual DbSet<gallery_member_details> gallery_member_details { get; set; }
        public virtual DbSet<group_admin_members> group_admin_members { get; set; }
        public virtual DbSet<group_category_master> group_category_master { get; set; }
        public virtual DbSet<group_dynamic_fields> group_dynamic_fields { get; set; }
        public virtual DbSet<group_info> group_info { get; set; }
        public virtual DbSet<group_master> group_master { get; set; }
        public virtual DbSet<group_member_fields> group_member_fields { get; set; }
        public virtual DbSet<group_memberfield_lookup> group_memberfield_lookup { get; set; }
        public virtual DbSet<group_modules> group_modules { get; set; }
        public virtual DbSet<image_table> image_table { get; set; }
        public virtual DbSet<language_label> language_label { get; set; }
        public virtual DbSet<language_master> language_master { get; set; }
        public virtual DbSet<main_member_master> main_member_master { get; set; }
        public virtual DbSet<member_address_detail> member_address_detail { get; set; }
        public virtual DbSet<member_dashboard> member_dashboard { get; set; }
        public virtual DbSet<member_family_master> member_family_master { get; set; }
        public virtual DbSet<member_log> member_log { get; set; }
        public virtual DbSet<member_master_profile> member_master_profile { get; set; }
        public virtual DbSet<member_profile_dynamic_fields> member_profile_dynamic_fields { get; set; }
        public virtual DbSet<member_profile_field_lookup> member_profile_field_lookup { get; set; }
        public virtual DbSet<member_profile_selected_fields> member_profile_selected_fields { get; set; }
        public virtual DbSet<module_master> module_master { get; set; }
        public virtual DbSet<newsletter_details> newsletter_details { get; set; }
        public virtual DbSet<newsletter_master> newsletter_master { get; set; }
        public virtual DbSet<notification_flag> notification_flag { get; set; }
        public virtual DbSet<rank_master> rank_master { get; set; }
        public virtual DbSet<regionalhead_status> regionalhead_status { get; set; }
        public virtual DbSet<service_category_master> service_category_master { get; set; }
        public virtual DbSet<service_directory> service_directory { get; set; }
        public virtual DbSet<service_directory_123> service_directory_123 { get; set; }
        public virtual DbSet<service_directory_27march2018> service_directory_27march2018 { get; set; }
        public virtual DbSet<service_directory_details> service_directory_details { get; set; }
        public virtual DbSet<service_directory_details_temp> service_directory_details_temp { get; set; }
        public virtual DbSet<service_directory_temp> service_directory_temp { get; set; }
        public virtual DbSet<service_directory_temp1> service_directory_temp1 { get; set; }
        public virtual DbSet<settings_master> settings_master { get; set; }
        public virtual DbSet<single_field_master> single_field_master { get; set; }
        public virtual DbSet<states_master> states_master { get; set; }
        public virtual DbSet<subgroup_details> subgroup_details { get; set; }
        public virtual DbSet<subgroup_master> subgroup_master { get; set; }
        /// <summary>
        /// The table used here is suggestfeature, the singular type name, even though the property
        /// reads suggestfeatures.
        /// </summary>
        public virtual DbSet<suggestfeature> suggestfeatures { get; set; }
        public virtual DbSet<tbl_exceptoinlog> tbl_exceptoinlog { get; set; }
        public virtual DbSet<touchbase_versionmaster> touchbase_versionmaster { get; set; }
        public virtual DbSet<vendor_status> vendor_status { get; set; }
        public virtual DbSet<service_directory_exist> service_directory_exist { get; set; }
    
        /// <summary>
        /// Every value, including orderNo, isEditable and groupId, travels as a string, so any
        /// parsing or conversion happens on the database side. fieldID is not wrapped. The caller
        /// builds it and chooses its name and type, and any value the procedure writes back can be
        /// read from fieldID.Value after this call returns.
        /// </summary>
        public virtual int AddGroupDynamicFields(string fieldTitle, string fieldType, string orderNo, string isEditable, string groupId, string memberProfileId, ObjectParameter fieldID, string isdelete, string fieldCategory)
        {
            // When fieldTitle is null, the parameter is created with only a CLR type of string and
            // no value, so the procedure receives a database NULL instead of the call failing.
            // With fieldTitle = "Blood group", the parameter named FieldTitle carries that text.
            // The same null-to-typed-NULL rule is repeated for each argument below.
            var fieldTitleParameter = fieldTitle != null ?
                new ObjectParameter("FieldTitle", fieldTitle) :
                new ObjectParameter("FieldTitle", typeof(string));
    
            var fieldTypeParameter = fieldType != null ?
                new ObjectParameter("FieldType", fieldType) :
                new ObjectParameter("FieldType", typeof(string));
    
            var orderNoParameter = orderNo != null ?
                new ObjectParameter("OrderNo", orderNo) :
                new ObjectParameter("OrderNo", typeof(string));
    
            var isEditableParameter = isEditable != null ?
                new ObjectParameter("IsEditable", isEditable) :
                new ObjectParameter("IsEditable", typeof(string));
    
            var groupIdParameter = groupId != null ?
                new ObjectParameter("groupId", groupId) :
                new ObjectParameter("groupId", typeof(string));
    
            var memberProfileIdParameter = memberProfileId != null ?
                new ObjectParameter("memberProfileId", memberProfileId) :
                new ObjectParameter("memberProfileId", typeof(string));
    
            var isdeleteParameter = isdelete != null ?
                new ObjectParameter("Isdelete", isdelete) :
                new ObjectParameter("Isdelete", typeof(string));
    
            var fieldCategoryParameter = fieldCategory != null ?
                new ObjectParameter("FieldCategory", fieldCategory) :
                new ObjectParameter("FieldCategory", typeof(string));
    
            // The ObjectParameter names given above, not the C# argument names, are what must
            // match the AddGroupDynamicFields function import. The int returned is the
            // affected-row count reported through the ObjectContext, not a new row identifier.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddGroupDynamicFields", fieldTitleParameter, fieldTypeParameter, orderNoParameter, isEditableParameter, groupIdParameter, memberProfileIdParameter, fieldID, isdeleteParameter, fieldCategoryParameter);
        }
    
        /// <summary>
        /// Both arguments are nullable ints. A null one becomes a NULL parameter typed as int, so
        /// the function import always receives both parameters.
        /// </summary>
        public virtual int Add_memberDetailsDesignationWise(Nullable<int> p_FK_ServiceID, Nullable<int> p_DesignationID)
        {
            var p_FK_ServiceIDParameter = p_FK_ServiceID.HasValue ?
                new ObjectParameter("p_FK_ServiceID", p_FK_ServiceID) :
                new ObjectParameter("p_FK_ServiceID", typeof(int));
    
            var p_DesignationIDParameter = p_DesignationID.HasValue ?
                new ObjectParameter("p_DesignationID", p_DesignationID) :
                new ObjectParameter("p_DesignationID", typeof(int));
    
            // Returns only the affected-row count. Any rows the procedure selects are not surfaced
            // through this wrapper.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Add_memberDetailsDesignationWise", p_FK_ServiceIDParameter, p_DesignationIDParameter);
        }
    
        /// <summary>
        /// Although the name reads like a query, this wrapper returns an int count rather than
        /// rows. A caller that needs RSVP data cannot get it from this return value.
        /// </summary>
        public virtual int api_getRSVP(Nullable<int> memberID)
        {
            // A null memberID is sent as a NULL typed as int. With memberID = 42, the MemberID
            // parameter carries 42.
            var memberIDParameter = memberID.HasValue ?
                new ObjectParameter("MemberID", memberID) :
                new ObjectParameter("MemberID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("api_getRSVP", memberIDParameter);
        }
    
        /// <summary>
        /// Unlike the int-returning wrappers, this one returns a streaming result. Each row is
        /// mapped onto Data_againstDegisnation_Result by column name. The rows must be enumerated
        /// once and before the context is disposed, for example by calling ToList first.
        /// </summary>
        public virtual ObjectResult<Data_againstDegisnation_Result> Data_againstDegisnation(string p_degisnation)
        {
            var p_degisnationParameter = p_degisnation != null ?
                new ObjectParameter("p_degisnation", p_degisnation) :
                new ObjectParameter("p_degisnation", typeof(string));
    
            // The generic ExecuteFunction is what gives typed rows. The parameter and function
            // import names keep the spelling used in the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Data_againstDegisnation_Result>("Data_againstDegisnation", p_degisnationParameter);
        }
    
        /// <summary>
        /// Both the filter type and the group id are passed as strings. A numeric group id must be
        /// converted to text by the caller.
        /// </summary>
        public virtual ObjectResult<GetActiveMemberList_Result> GetActiveMemberList(string type, string grpId)
        {
            // A null type sends NULL, so how an absent filter is treated is up to the procedure.
            var typeParameter = type != null ?
                new ObjectParameter("type", type) :
                new ObjectParameter("type", typeof(string));
    
            var grpIdParameter = grpId != null ?
                new ObjectParameter("grpId", grpId) :
                new ObjectParameter("grpId", typeof(string));
    
            // Rows map onto GetActiveMemberList_Result, and the same enumerate-once and
            // context-lifetime rules apply as for the other ObjectResult wrappers.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetActiveMemberList_Result>("GetActiveMemberList", typeParameter, grpIdParameter);
        }
    
        /// <summary>
        /// All four search values are optional strings, and any of them may be null, which sends
        /// NULL for that filter. With memberName "A" and the rest null, only the memberName
        /// parameter carries a value.
        /// </summary>
        public virtual ObjectResult<GetmemberDetail_Result> GetmemberDetail(string memberName, string designation, string p_city, string p_state)
        {
            var memberNameParameter = memberName != null ?
                new ObjectParameter("memberName", memberName) :
                new ObjectParameter("memberName", typeof(string));
    
            var designationParameter = designation != null ?
                new ObjectParameter("designation", designation) :
                new ObjectParameter("designation", typeof(string));
    
            var p_cityParameter = p_city != null ?
                new ObjectParameter("p_city", p_city) :
                new ObjectParameter("p_city", typeof(string));
    
            // The parameter is named P_state with a capital P, unlike p_city above. That spelling
            // must stay as it is to match the function import.
            var p_stateParameter = p_state != null ?
                new ObjectParameter("P_state", p_state) :
                new ObjectParameter("P_state", typeof(string));
    
            // The parameter order here matches the order in which the ObjectParameters were built
            // above.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetmemberDetail_Result>("GetmemberDetail", memberNameParameter, designationParameter, p_cityParameter, p_stateParameter);
        }
    
        /// <summary>
        /// The member id is taken as a string even though it identifies a member, so callers pass
        /// its text form.
        /// </summary>
        public virtual ObjectResult<GetMemberProfile_Result> GetMemberProfile(string p_MemberId)
        {
            var p_MemberIdParameter = p_MemberId != null ?
                new ObjectParameter("p_MemberId", p_MemberId) :
                new ObjectParameter("p_MemberId", typeof(string));
    
            // Returns profile rows lazily, and they must be read before this context goes away.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMemberProfile_Result>("GetMemberProfile", p_MemberIdParameter);
        }
    
        /// <summary>
        /// Like api_getRSVP, this returns an affected-row count, not member rows, despite the name.
        /// </summary>
        public virtual int GetMembers(string member_name)
        {
            var member_nameParameter = member_name != null ?
                new ObjectParameter("member_name", member_name) :
                new ObjectParameter("member_name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetMembers", member_nameParameter);
        }
    
        /// <summary>
        /// A null service id becomes a NULL typed as int. The result rows map onto
        /// GetmemDesignation_Details_Result.
        /// </summary>
        public virtual ObjectResult<GetmemDesignation_Details_Result> GetmemDesignation_Details(Nullable<int> p_Pk_ServiceID)
        {
            var p_Pk_ServiceIDParameter = p_Pk_ServiceID.HasValue ?
                new ObjectParameter("p_Pk_ServiceID", p_Pk_ServiceID) :
                new ObjectParameter("p_Pk_ServiceID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetmemDesignation_Details_Result>("GetmemDesignation_Details", p_Pk_ServiceIDParameter);
        }
    
        /// <summary>
        /// Takes 23 arguments in total. p_pk_service_id comes first and is passed through exactly
        /// as the caller built it, so any value the procedure assigns to it can be read from
        /// p_pk_service_id.Value afterwards. Of the other 22, group id, module id and created_by
        /// are nullable ints. All the rest, including latitude, longitude and category id, are
        /// strings.
        /// </summary>
        public virtual int ImportServiceDirectoryAdd(ObjectParameter p_pk_service_id, Nullable<int> p_fk_group_id, Nullable<int> p_fk_module_id, string p_member_name, string p_description, string p_image, string p_country_code1, string p_mobile_no1, string p_country_code2, string p_mobile_no2, string p_pax_no, string p_email, string p_keywords, string p_address, string p_adress_country, string p_city, string p_state, string p_zipcode, string p_latitude, string p_longitude, Nullable<int> p_created_by, string p_website, string p_category_id)
        {
            // A null group id sends a NULL typed as int rather than omitting the parameter, so the
            // procedure always receives the full set.
            var p_fk_group_idParameter = p_fk_group_id.HasValue ?
                new ObjectParameter("p_fk_group_id", p_fk_group_id) :
                new ObjectParameter("p_fk_group_id", typeof(int));
    
            var p_fk_module_idParameter = p_fk_module_id.HasValue ?
                new ObjectParameter("p_fk_module_id", p_fk_module_id) :
                new ObjectParameter("p_fk_module_id", typeof(int));
    
            var p_member_nameParameter = p_member_name != null ?
                new ObjectParameter("p_member_name", p_member_name) :
                new ObjectParameter("p_member_name", typeof(string));
    
            var p_descriptionParameter = p_description != null ?
                new ObjectParameter("p_description", p_description) :
                new ObjectParameter("p_description", typeof(string));
    
            var p_imageParameter = p_image != null ?
                new ObjectParameter("p_image", p_image) :
                new ObjectParameter("p_image", typeof(string));
    
            var p_country_code1Parameter = p_country_code1 != null ?
                new ObjectParameter("p_country_code1", p_country_code1) :
                new ObjectParameter("p_country_code1", typeof(string));
    
            var p_mobile_no1Parameter = p_mobile_no1 != null ?
                new ObjectParameter("p_mobile_no1", p_mobile_no1) :
                new ObjectParameter("p_mobile_no1", typeof(string));
    
            var p_country_code2Parameter = p_country_code2 != null ?
                new ObjectParameter("p_country_code2", p_country_code2) :
                new ObjectParameter("p_country_code2", typeof(string));
    
            var p_mobile_no2Parameter = p_mobile_no2 != null ?
                new ObjectParameter("p_mobile_no2", p_mobile_no2) :
                new ObjectParameter("p_mobile_no2", typeof(string));
    
            var p_pax_noParameter = p_pax_no != null ?
                new ObjectParameter("p_pax_no", p_pax_no) :
                new ObjectParameter("p_pax_no", typeof(string));
    
            var p_emailParameter = p_email != null ?
                new ObjectParameter("p_email", p_email) :
                new ObjectParameter("p_email", typeof(string));
    
            var p_keywordsParameter = p_keywords != null ?
                new ObjectParameter("p_keywords", p_keywords) :
                new ObjectParameter("p_keywords", typeof(string));
    
            var p_addressParameter = p_address != null ?
                new ObjectParameter("p_address", p_address) :
                new ObjectParameter("p_address", typeof(string));
    
            var p_adress_countryParameter = p_adress_country != null ?
                new ObjectParameter("p_adress_country", p_adress_country) :
                new ObjectParameter("p_adress_country", typeof(string));
    
            var p_cityParameter = p_city != null ?
                new ObjectParameter("p_city", p_city) :
                new ObjectParameter("p_city", typeof(string));
    
            var p_stateParameter = p_state != null ?
                new ObjectParameter("p_state", p_state) :
                new ObjectParameter("p_state", typeof(string));
    
            var p_zipcodeParameter = p_zipcode != null ?
                new ObjectParameter("p_zipcode", p_zipcode) :
                new ObjectParameter("p_zipcode", typeof(string));
    
            // Coordinates are passed as text, so their number format, such as the decimal
            // separator, is whatever the caller's string contains.
            var p_latitudeParameter = p_latitude != null ?
                new ObjectParameter("p_latitude", p_latitude) :
                new ObjectParameter("p_latitude", typeof(string));
    
            var p_longitudeParameter = p_longitude != null ?
                new ObjectParameter("p_longitude", p_longitude) :
                new ObjectParameter("p_longitude", typeof(string));
    
            // This is the third and last nullable int in this method. A null creator is sent as a
            // NULL typed as int.
            var p_created_byParameter = p_created_by.HasValue ?
                new ObjectParameter("p_created_by", p_created_by) :
                new ObjectParameter("p_created_by", typeof(int));
    
            var p_websiteParameter = p_website != null ?
                new ObjectParameter("p_website", p_website) :
                new ObjectParameter("p_website", typeof(string));
    
            var p_category_idParameter = p_category_id != null ?
                new ObjectParameter("p_category_id", p_category_id) :
                new ObjectParameter("p_category_id", typeof(string));
    
            // The caller's p_pk_service_id leads the list, followed by the 22 wrapped parameters
            // in the same order as they were built. The result is the affected-row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ImportServiceDirectoryAdd", p_pk_service_id, p_fk_group_idParameter, p_fk_module_idParameter, p_member_nameParameter, p_descriptionParameter, p_imageParameter, p_country_code1Parameter, p_mobile_no1Parameter, p_country_code2Parameter, p_mobile_no2Parameter, p_pax_noParameter, p_emailParameter, p_keywordsParameter, p_addressParameter, p_adress_countryParameter, p_cityParameter, p_stateParameter, p_zipcodeParameter, p_latitudeParameter, p_longitudeParameter, p_created_byParameter, p_websiteParameter, p_category_idParameter);
        }
    
        /// <summary>
        /// Takes 11 arguments. The service directory id, vendor id, regional head id, created-by
        /// and modified-by values are nullable ints, and the other six are strings. No output
        /// parameter is involved, so the only thing returned is the affected-row count.
        /// </summary>
        public virtual int InsertStatusFromRegionalHead(Nullable<int> serviceDirectoryID, string transactionId, Nullable<int> vendorId, Nullable<int> regionalHeadId, string status, string comment, Nullable<int> createdby, Nullable<int> modificationby, string userrole, string strRegistred, string strMobileNo)
        {
            // A null serviceDirectoryID sends NULL typed as int. With serviceDirectoryID = 7, the
            // ServiceDirectoryID parameter carries 7.
            var serviceDirectoryIDParameter = serviceDirectoryID.HasValue ?
                new ObjectParameter("ServiceDirectoryID", serviceDirectoryID) :
                new ObjectParameter("ServiceDirectoryID", typeof(int));
    
            var transactionIdParameter = transactionId != null ?
                new ObjectParameter("TransactionId", transactionId) :
                new ObjectParameter("TransactionId", typeof(string));
    
            var vendorIdParameter = vendorId.HasValue ?
                new ObjectParameter("VendorId", vendorId) :
                new ObjectParameter("VendorId", typeof(int));
    
            var regionalHeadIdParameter = regionalHeadId.HasValue ?
                new ObjectParameter("RegionalHeadId", regionalHeadId) :
                new ObjectParameter("RegionalHeadId", typeof(int));
    
            var statusParameter = status != null ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(string));
    
            var commentParameter = comment != null ?
                new ObjectParameter("Comment", comment) :
                new ObjectParameter("Comment", typeof(string));
    
            var createdbyParameter = createdby.HasValue ?
                new ObjectParameter("Createdby", createdby) :
                new ObjectParameter("Createdby", typeof(int));
    
            var modificationbyParameter = modificationby.HasValue ?
                new ObjectParameter("modificationby", modificationby) :
                new ObjectParameter("modificationby", typeof(int));
    
            var userroleParameter = userrole != null ?
                new ObjectParameter("userrole", userrole) :
                new ObjectParameter("userrole", typeof(string));
    
            // The parameter name keeps the spelling strRegistred, which the function import
            // expects.
            var strRegistredParameter = strRegistred != null ?
                new ObjectParameter("strRegistred", strRegistred) :
                new ObjectParameter("strRegistred", typeof(string));
    
            var strMobileNoParameter = strMobileNo != null ?
                new ObjectParameter("strMobileNo", strMobileNo) :
                new ObjectParameter("strMobileNo", typeof(string));
    
            // All 11 parameters are passed in the order they were built.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertStatusFromRegionalHead", serviceDirectoryIDParameter, transactionIdParameter, vendorIdParameter, regionalHeadIdParameter, statusParameter, commentParameter, createdbyParameter, modificationbyParameter, userroleParameter, strRegistredParameter, strMobileNoParameter);
        }
    
        /// <summary>
        /// Takes 32 arguments and passes every one as a wrapped parameter, with no caller-supplied
        /// output. Eight are status and audit fields. The rest describe the member's identity,
        /// rank, category and contact details. Ids and numbers are nullable ints except
        /// pDesignationNo, which is a string.
        /// </summary>
        public virtual int InsertStatusFromVendor(Nullable<int> serviceDirectoryID, string transactionId, Nullable<int> centralId, Nullable<int> vendorId, string status, string comment, Nullable<int> createdby, Nullable<int> modificationby, string pMemberName, string pEmployeeCode, Nullable<int> pRegionalHeadNo, Nullable<int> pRankNo, string pDesignationNo, Nullable<int> pCategoryNo, Nullable<int> pSubCategoryNo, string pTelephoneno1, string pTelephoneno2, string pMobileNumber1, string pMobileNumber2, string pEmail1, string pEmail2, string pAddress, string pCity, string pPostalCode, string pState, string pCountry, string pFaxNo, string p_country_code1, string p_country_code2, string p_country_code3, string p_country_code4, string p_country_codeFaxNo)
        {
            // The same null-to-typed-NULL rule is applied to each of the 32 arguments. A null int
            // becomes NULL typed as int, and a null string becomes NULL typed as string.
            var serviceDirectoryIDParameter = serviceDirectoryID.HasValue ?
                new ObjectParameter("ServiceDirectoryID", serviceDirectoryID) :
                new ObjectParameter("ServiceDirectoryID", typeof(int));
    
            var transactionIdParameter = transactionId != null ?
                new ObjectParameter("TransactionId", transactionId) :
                new ObjectParameter("TransactionId", typeof(string));
    
            var centralIdParameter = centralId.HasValue ?
                new ObjectParameter("CentralId", centralId) :
                new ObjectParameter("CentralId", typeof(int));
    
            var vendorIdParameter = vendorId.HasValue ?
                new ObjectParameter("VendorId", vendorId) :
                new ObjectParameter("VendorId", typeof(int));
    
            var statusParameter = status != null ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(string));
    
            var commentParameter = comment != null ?
                new ObjectParameter("Comment", comment) :
                new ObjectParameter("Comment", typeof(string));
    
            var createdbyParameter = createdby.HasValue ?
                new ObjectParameter("Createdby", createdby) :
                new ObjectParameter("Createdby", typeof(int));
    
            var modificationbyParameter = modificationby.HasValue ?
                new ObjectParameter("modificationby", modificationby) :
                new ObjectParameter("modificationby", typeof(int));
    
            var pMemberNameParameter = pMemberName != null ?
                new ObjectParameter("pMemberName", pMemberName) :
                new ObjectParameter("pMemberName", typeof(string));
    
            var pEmployeeCodeParameter = pEmployeeCode != null ?
                new ObjectParameter("pEmployeeCode", pEmployeeCode) :
                new ObjectParameter("pEmployeeCode", typeof(string));
    
            var pRegionalHeadNoParameter = pRegionalHeadNo.HasValue ?
                new ObjectParameter("pRegionalHeadNo", pRegionalHeadNo) :
                new ObjectParameter("pRegionalHeadNo", typeof(int));
    
            var pRankNoParameter = pRankNo.HasValue ?
                new ObjectParameter("pRankNo", pRankNo) :
                new ObjectParameter("pRankNo", typeof(int));
    
            // Unlike pRegionalHeadNo, pRankNo, pCategoryNo and pSubCategoryNo, the designation
            // number is typed as string. A null one is sent as a string-typed NULL.
            var pDesignationNoParameter = pDesignationNo != null ?
                new ObjectParameter("pDesignationNo", pDesignationNo) :
                new ObjectParameter("pDesignationNo", typeof(string));
    
            var pCategoryNoParameter = pCategoryNo.HasValue ?
                new ObjectParameter("pCategoryNo", pCategoryNo) :
                new ObjectParameter("pCategoryNo", typeof(int));
    
            var pSubCategoryNoParameter = pSubCategoryNo.HasValue ?
                new ObjectParameter("pSubCategoryNo", pSubCategoryNo) :
                new ObjectParameter("pSubCategoryNo", typeof(int));
    
            var pTelephoneno1Parameter = pTelephoneno1 != null ?
                new ObjectParameter("pTelephoneno1", pTelephoneno1) :
                new ObjectParameter("pTelephoneno1", typeof(string));
    
            var pTelephoneno2Parameter = pTelephoneno2 != null ?
                new ObjectParameter("pTelephoneno2", pTelephoneno2) :
                new ObjectParameter("pTelephoneno2", typeof(string));
    
            var pMobileNumber1Parameter = pMobileNumber1 != null ?
                new ObjectParameter("pMobileNumber1", pMobileNumber1) :
                new ObjectParameter("pMobileNumber1", typeof(string));
    
            var pMobileNumber2Parameter = pMobileNumber2 != null ?
                new ObjectParameter("pMobileNumber2", pMobileNumber2) :
                new ObjectParameter("pMobileNumber2", typeof(string));
    
            var pEmail1Parameter = pEmail1 != null ?
                new ObjectParameter("pEmail1", pEmail1) :
                new ObjectParameter("pEmail1", typeof(string));
    
            var pEmail2Parameter = pEmail2 != null ?
                new ObjectParameter("pEmail2", pEmail2) :
                new ObjectParameter("pEmail2", typeof(string));
    
            var pAddressParameter = pAddress != null ?
                new ObjectParameter("pAddress", pAddress) :
                new ObjectParameter("pAddress", typeof(string));
    
            var pCityParameter = pCity != null ?
                new ObjectParameter("pCity", pCity) :
                new ObjectParameter("pCity", typeof(string));
    
            var pPostalCodeParameter = pPostalCode != null ?
                new ObjectParameter("pPostalCode", pPostalCode) :
                new ObjectParameter("pPostalCode", typeof(string));
    
            var pStateParameter = pState != null ?
                new ObjectParameter("pState", pState) :
                new ObjectParameter("pState", typeof(string));
    
            var pCountryParameter = pCountry != null ?
                new ObjectParameter("pCountry", pCountry) :
                new ObjectParameter("pCountry", typeof(string));
    
            var pFaxNoParameter = pFaxNo != null ?
                new ObjectParameter("pFaxNo", pFaxNo) :
                new ObjectParameter("pFaxNo", typeof(string));
    
            // The four numbered country codes and the fax country code that follow are separate
            // parameters from the telephone and mobile numbers above. The caller must supply each
            // one alongside the number it belongs to.
            var p_country_code1Parameter = p_country_code1 != null ?
                new ObjectParameter("p_country_code1", p_country_code1) :
                new ObjectParameter("p_country_code1", typeof(string));
    
            var p_country_code2Parameter = p_country_code2 != null ?
                new ObjectParameter("p_country_code2", p_country_code2) :
                new ObjectParameter("p_country_code2", typeof(string));
    
            var p_country_code3Parameter = p_country_code3 != null ?
                new ObjectParameter("p_country_code3", p_country_code3) :
                new ObjectParameter("p_country_code3", typeof(string));
    
            var p_country_code4Parameter = p_country_code4 != null ?
                new ObjectParameter("p_country_code4", p_country_code4) :
                new ObjectParameter("p_country_code4", typeof(string));
    
            var p_country_codeFaxNoParameter = p_country_codeFaxNo != null ?
                new ObjectParameter("p_country_codeFaxNo", p_country_codeFaxNo) :
                new ObjectParameter("p_country_codeFaxNo", typeof(string));
    
            // The 32 parameters follow the order they were built in. The result is the
            // affected-row count, not a status row.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertStatusFromVendor", serviceDirectoryIDParameter, transactionIdParameter, centralIdParameter, vendorIdParameter, statusParameter, commentParameter, createdbyParameter, modificationbyParameter, pMemberNameParameter, pEmployeeCodeParameter, pRegionalHeadNoParameter, pRankNoParameter, pDesignationNoParameter, pCategoryNoParameter, pSubCategoryNoParameter, pTelephoneno1Parameter, pTelephoneno2Parameter, pMobileNumber1Parameter, pMobileNumber2Parameter, pEmail1Parameter, pEmail2Parameter, pAddressParameter, pCityParameter, pPostalCodeParameter, pStateParameter, pCountryParameter, pFaxNoParameter, p_country_code1Parameter, p_country_code2Parameter, p_country_code3Parameter, p_country_code4Parameter, p_country_codeFaxNoParameter);
        }
    
        /// <summary>
        /// The type filter is a string. Rows map onto MobileAPI_VersionControllist_Result and can
        /// be read once, while the context is alive.
        /// </summary>
        public virtual ObjectResult<MobileAPI_VersionControllist_Result> MobileAPI_VersionControllist(string p_type)
        {
            var p_typeParameter = p_type != null ?
                new ObjectParameter("p_type", p_type) :
                new ObjectParameter("p_type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MobileAPI_VersionControllist_Result>("MobileAPI_VersionControllist", p_typeParameter);
        }
    
        /// <summary>
        /// Sends a master id and an update time, both as strings, so the caller decides the format
        /// of the time text. The method name is the name of the function import it calls.
        /// </summary>
        public virtual int name(string masterUID, string updatedOn)
        {
            // A null masterUID sends a NULL typed as string, and so does a null updatedOn below.
            var masterUIDParameter = masterUID != null ?
                new ObjectParameter("masterUID", masterUID) :
                new ObjectParameter("masterUID", typeof(string));
    
            var updatedOnParameter = updatedOn != null ?
                new ObjectParameter("UpdatedOn", updatedOn) :
                new ObjectParameter("UpdatedOn", typeof(string));
    
            // Returns the affected-row count from the "name" function import. Rows are not
            // returned.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("name", masterUIDParameter, updatedOnParameter);
        }
    }
}
