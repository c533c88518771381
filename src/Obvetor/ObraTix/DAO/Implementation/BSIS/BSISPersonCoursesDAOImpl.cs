/*
 * Maps BSISPersonCourses rows. Read fills the entity from one reader row, and AddProcedureParams
 * writes the same seven fields, after the inherited shared ones, to procedures prefixed
 * "SWD_BSIS_COURSES".
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISPersonCoursesDAOImpl :
        AbstractDAO<BSISPersonCourses>,
        IBSISPersonCoursesDAO
    {
        override public bool Read(BSISPersonCourses o, IDataReader rdr, bool initialRead, String columnSuffix)
        {

            if ( !initialRead || rdr.Read() )
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.Drawer = DBAccess.GetColumnValue<String>(rdr, "drawer" + columnSuffix);
                o.Certification = DBAccess.GetColumnValue<String>(rdr, "certification" + columnSuffix);
                // Expiry is read as DateTime? and may stay null, while Aquired is read as a
                // non-nullable DateTime.
                o.Expiry = DBAccess.GetColumnValue<DateTime?>(rdr, "expiry" + columnSuffix);
                o.Aquired = DBAccess.GetColumnValue<DateTime>(rdr, "aquired" + columnSuffix);
                // SubCourseId is optional (long?) and CourseId is required (long); both are sent
                // as Int64.
                o.SubCourseId = DBAccess.GetColumnValue<long?>(rdr, "sub_course_id" + columnSuffix);
                o.CourseId = DBAccess.GetColumnValue<long>(rdr, "course_id" + columnSuffix);
                // The column is named bsis_id but fills BsisPersonId. The parameter p_bsis_id
                // follows the column name, not the property name.
                o.BsisPersonId = DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);
				return true;
			}
            return false;
        }

        override public Object Clone()
        {
            BSISPersonCoursesDAOImpl dao = new BSISPersonCoursesDAOImpl();
            this.CloneDAO<BSISPersonCourses>(dao);
            return dao;
        }

        override protected string GetIOUProcedurePrefix()
        {
            // procedure name without ID/INSERT/UPDATE suffix
            return "SWD_BSIS_COURSES"; 
        }

        override protected void AddProcedureParams(BSISPersonCourses o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);               
            DBAccess.AddParameter("p_drawer", o.Drawer, DbType.String, cmd);
            DBAccess.AddParameter("p_certification", o.Certification, DbType.String, cmd);
            // Expiry can be null here, since it was read as DateTime?; both dates go out as
            // DbType.DateTime.
            DBAccess.AddParameter("p_expiry", o.Expiry, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_aquired", o.Aquired, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_sub_course_id", o.SubCourseId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_course_id", o.CourseId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisPersonId, DbType.Int64, cmd);
        }
    }
}
