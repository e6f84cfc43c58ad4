/*
 * Holds a subgroup of a group with a title, description and image, an admin profile id, a parent
 * subgroup id in fk_subgrp_ParentID and a Level value, plus audit columns. Because a subgroup can
 * name a parent subgroup, entries can nest. Deletion is flagged by an sbyte and dated separately.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class subgroup_master
    {
        public int pk_subgroup_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public string subgroup_title { get; set; }
        public string Desc { get; set; }
        public string subgroup_img { get; set; }
        public Nullable<int> fk_subgrp_ParentID { get; set; }
        public Nullable<int> fk_Admin_ProfileID { get; set; }
        public Nullable<int> Level { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> modified_by { get; set; }
        public System.DateTime Modification_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> Deletion_date { get; set; }
        public Nullable<sbyte> isdeleted { get; set; }
    }
}
