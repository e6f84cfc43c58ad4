/*
 * Runs the GetmemberDetail stored procedure through the Entity Framework context and returns its
 * rows as GetmemberDetail_Result objects.
 */
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data.Entity;
using System.Threading.Tasks;
using TouchBaseWebAPI.Data;

namespace TouchBaseWebAPI.TourchBaseDAL
{
    public class SearchListManager
    {
        /// <summary>
        /// The directory members that match every criterion given; an empty one matches all.
        /// </summary>
        public static async Task<List<GetmemberDetail_Result>> GetSearchListItemAsync(string memberName, string designation, string city, string state)
        {
            using (belronor_production_testEntities db = new belronor_production_testEntities())
            {
                // The ?-prefixed names match the placeholders in the CALL text. A null criterion
                // is sent as an empty string, which the procedure treats as matching everything.
                return await db.Database.SqlQuery<GetmemberDetail_Result>("CALL GetmemberDetail(?memberName,?designation,?p_city,?P_state)",
                    new MySqlParameter("?memberName", memberName ?? ""), new MySqlParameter("?designation", designation ?? ""),
                    new MySqlParameter("?p_city", city ?? ""), new MySqlParameter("?P_state", state ?? "")).ToListAsync();
            }
        }
    }
}
