/*
 * Wraps a shared DataAccess to list members ordered by TeamID and to delete one member by TeamID
 * through a bound parameter.
 */
using System.Data;
using MVPClassLib.DataAccess;
using Npgsql;

namespace AlravanMVP.General
{
    public class AdminCommonFunctions
    {
        DataAccess ObjDA;

        public AdminCommonFunctions(DataAccess ObjDA)
        {
            this.ObjDA = ObjDA;
        }

        public DataTable GetAdminMembers()
        {
            return ObjDA.GetDataTable("SELECT TeamID, MemberName, Activate FROM Members ORDER BY TeamID");
        }

        public void DeleteMember(int ID)
        {
            // An unknown ID deletes nothing, and the row count is dropped.
            ObjDA.ExecuteNonQuery("DELETE FROM Members WHERE TeamID = @ID", new NpgsqlParameter("ID", ID));
        }
    }
}
