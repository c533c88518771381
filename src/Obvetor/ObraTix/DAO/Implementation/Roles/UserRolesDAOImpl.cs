/*
 * Maps a user's application role assignment. Read loads the user id, role id, name, description,
 * end date and active flag from a reader row. AddProcedureParams sends back the user id, role id,
 * active flag and end date.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.Roles;


namespace Obvetor.ObraTix.DAO.Implementation.Roles 
   {
	[ClassNameAttribute("SWD_AUTH_USERS_APPL_ROLE")]
	public class UserRolesDAOImpl : AbstractDAO<UserRole>, DAO.Facade.Roles.IUserRolesDAO 
	{

        public override object Clone()
        {
            UserRolesDAOImpl res = new UserRolesDAOImpl();
            CloneDAO<UserRole>(res);

            return res;
        }

		public override bool Read(UserRole o, IDataReader rdr, bool initialRead, string columnSuffix)
		{
			if(!initialRead || rdr.Read())
			{
				ReadEntityFromReader(o, rdr, columnSuffix);
			
				o.UserID = DBAccess.GetColumnValue<long>(rdr, "user_id" + columnSuffix);
                o.RoleName = DBAccess.GetColumnValue<string>(rdr, "role_name" + columnSuffix);
                o.RoleDescription = DBAccess.GetColumnValue<string>(rdr, "description" + columnSuffix);
                o.RoleID = DBAccess.GetColumnValue<long>(rdr, "role_id" + columnSuffix);

                o.EndDateActive = DBAccess.GetColumnValue<DateTime?>(rdr, "end_date_active" + columnSuffix);
                // Only the text Y, in either case, counts as active: y and Y give true, while N or
                // any other value gives false.
                o.DefaultActive = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "role_active" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                // Active starts equal to DefaultActive, and only DefaultActive is written back, as
                // p_f_active.
                o.Active = o.DefaultActive;

                return true;
			}
			else
				return false;
		}


		protected override void AddProcedureParams(UserRole o, IDbCommand cmd)
		{		
			AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_user_id", o.UserID, DbType.Int64, cmd);
            // RoleID travels in p_appl_roles_id; RoleName and RoleDescription are read but not
            // written.
            DBAccess.AddParameter("p_appl_roles_id", o.RoleID, DbType.Int64, cmd);
            DBAccess.AddParameter("p_f_active", o.DefaultActive, cmd);
            DBAccess.AddParameter("p_end_date_active", o.EndDateActive, DbType.DateTime, cmd);
		}


		protected override string GetIOUProcedurePrefix()
		{
			return "SWD_AUTH_USERS_APPL_ROLE";
		}
	}
}
