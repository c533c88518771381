/*
 * Persistent row in SWD_BSIS_COURSES recording one course of a BSISPerson. It holds drawer and
 * certification text, the Aquired date, an optional Expiry, a course dictionary id and an optional
 * sub-course id. Each setter reports the old and new value to SetChanged. The owning person is
 * loaded lazily by BsisPersonId and cached, while Course and SubCourse are looked up in the
 * generic dictionary on every read. InternalClone copies the fields and deep-copies the person
 * only when it is cached.
 */
using System;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
	[Serializable]
	public class BSISPersonCourses : StandardPersistentEntity
	{
		#region Pola

		private string drawer; 
		private string certification; 
		private DateTime? expiry;
		private DateTime aquired; 
		private long? subCourseId; 
		private long courseId; 
		private long bsisPersonId; 
		private BSISPerson bsisPerson; 
		
		#endregion

		#region Accessors

		public string Drawer
		{
			set { SetChanged(drawer, value); drawer = value; }
			get { return drawer; }
		}
		
		public string Certification
		{
			set { SetChanged(certification, value); certification = value; }
			get { return certification; }
		}
		
		public DateTime? Expiry
		{
			set { SetChanged(expiry, value); expiry = value; }
			get { return expiry; }
		}
		
		public DateTime Aquired
		{
			set 
			{
				SetChanged(aquired, value);
				aquired = value;
			}
			get
			{
				return aquired;
			}			
		}
		
		public long? SubCourseId
		{
			set { SetChanged(subCourseId, value); subCourseId = value; }
			get { return subCourseId; }
		}

		public long CourseId
		{
			set { SetChanged(courseId, value); courseId = value; }
			get { return courseId; }
		}
		
		public long BsisPersonId
		{
			set 
			{
				SetChanged(bsisPersonId, value);
				bsisPersonId = value;
			}
			get
			{
				return bsisPersonId;
			}
		}
		
		public BSISPerson BsisPerson
		{
			get
			{
				// Reloads when the cache is empty or its Id no longer matches BsisPersonId, so
				// changing BsisPersonId makes the next read fetch the new person. If Read fails,
				// null is returned and the read repeats on later accesses.
				if (bsisPerson == null || (bsisPerson != null && !bsisPerson.Id.Equals(bsisPersonId)))
				{
					bsisPerson = new BSISPerson();
					bsisPerson.Id = bsisPersonId;
					if (!bsisPerson.Read())
						bsisPerson = null;
				}
				return bsisPerson;
			}
			set
			{
				// A person with another Id is refused, while null is accepted and clears the
				// cache. There is no SetChanged call, since only the cache changes.
				if (value != null && value.Id != bsisPersonId)
					throw new ArgumentException("Ustawiany obiekt Person ma inny Id niż zapisany!", "Person");

				bsisPerson = value;
			}
		}


		public AbstractSimpleDictionaryValue Course
		{
			get
			{
				return DataFramework.GenericDictionaryFramework.GetValueById(courseId);
			}
		}

		public AbstractSimpleDictionaryValue SubCourse
		{
			get
			{
				// Without a sub-course id there is no lookup and the result is null.
				if(!subCourseId.HasValue)
					return null;

				return DataFramework.GenericDictionaryFramework.GetValueById(subCourseId.Value);
			}
		}


		#endregion

		#region Funkcje publiczne

		public bool IsPersonSet()
		{
			// Checks the field only, so calling it never reads the person from the database.
			return bsisPerson != null;
		}
		
		#region DAO
		public override string GetDBTableName()
		{
			return "SWD_BSIS_COURSES";
		}
		#endregion
		#endregion

		protected override object InternalClone(bool readOnly)
		{			
			BSISPersonCourses result = new  BSISPersonCourses();
			CloneEntity(result, readOnly);
			result.drawer = drawer; 
			result.certification = certification; 
			result.expiry = expiry; 
			result.aquired = aquired; 
			result.subCourseId = subCourseId; 
			result.courseId = courseId; 
			result.bsisPersonId = bsisPersonId; 
			// An unloaded person stays unloaded in the copy and is fetched later from
			// bsisPersonId.
			if (IsPersonSet())
			{
				if (readOnly)
					result.bsisPerson = (BSISPerson)(bsisPerson.CloneReadOnly());
				else
					result.bsisPerson = (BSISPerson)(bsisPerson.Clone());
			}
			return result;
		}

	}
}
