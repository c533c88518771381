/*
 * Parses and formats incident numbers of the form number/unit/year. For example, "7/AB/15" gives
 * Number 7, OuName "AB" and Year 15.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
	public class IncidentNumber
	{
		private int number;
		private string ouName;
		private int year;

		public int Year { get { return this.year; } set { this.year = value; } }
		
		public string OuName { get { return this.ouName; } set { this.ouName = value; } }

		public int Number { get { return this.number; } set { this.number = value; } }

		static public IncidentNumber Parse(string incidentNo)
		{
			IncidentNumber result = null;
			// Returns null instead of throwing when the text does not parse.
			if (IncidentNumber.TryParse(incidentNo, out result)) return result;
			return null;
		}

		static public bool TryParse(string s, out IncidentNumber incNumber)
		{
			incNumber = null;
			if (!string.IsNullOrEmpty(s))
			{
				string[] strSplited = s.Split('/');
				// Exactly three parts are required, so "1/2/3/4" fails. The middle part may be any
				// text, even empty.
				if ((strSplited != null) && (strSplited.Length == 3))
				{
					int tmpNumber;
					if (!Int32.TryParse(strSplited[0], out tmpNumber)) return false;
					int tmpYear;
					if (!Int32.TryParse(strSplited[2], out tmpYear)) return false;

					incNumber = new IncidentNumber();

					incNumber.number = tmpNumber;
					incNumber.ouName = strSplited[1];
					incNumber.year = tmpYear;

					return true;
				}
			}

			return false;
		}

		public override string ToString()
		{
			// Numbers are printed without padding, so "007/AB/15" parses and prints back as
			// "7/AB/15".
			return String.Format("{0}/{1}/{2}", number, ouName, year);
		}
	}
}
