/*
 * Holds a notice number made of a short sequence number, an OU name and a year, and converts it to
 * and from text of the form ZG<number>/<ou>/<year>. TryParse splits the text on '/' and needs
 * exactly three parts. Parse wraps TryParse and returns null instead of throwing on bad input.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    public class NoticeNumber
    {
        private string ouName;
        private int year;
        private short noticeNo;

        public short NoticeNo
        {
            get { return noticeNo; }
            set { noticeNo = value; }
        }

        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        public string OuName
        {
            get { return ouName; }
            set { ouName = value; }
        }

        public static NoticeNumber Parse(string incidentNo)
        {
            NoticeNumber ret = null;
            if (TryParse(incidentNo, out ret))
            {
                return ret;
            }
            else
            {
                return null;
            }
        }

        public static bool TryParse(string s, out NoticeNumber noticeNumber)
        {
            noticeNumber = null;
            if (!string.IsNullOrEmpty(s))
            {
                string[] t = s.Split(new Char[] { '/' });
                if ((t != null) && (t.Length == 3))
                {
                    short sno;
                    // The first two characters of the first part are skipped without checking what
                    // they are. "ZG12/K/5" and "AB12/K/5" both give 12, and the remainder must fit
                    // a short, so "ZG40000/K/5" fails.
                    if (t[0].Length < 2 || !Int16.TryParse(t[0].Substring(2), out sno))
                    {
                        return false;
                    }
                    int y;
                    if (!Int32.TryParse(t[2], out y))
                    {
                        return false;
                    }
                    noticeNumber = new NoticeNumber();
                    noticeNumber.noticeNo = sno;
                    // The middle part is taken as is, with no check, so "ZG1//5" parses with an
                    // empty OU name.
                    noticeNumber.ouName = t[1];
                    noticeNumber.year = y;
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            // ToString always writes the ZG prefix, so a number parsed from text with other
            // leading characters does not round-trip to the same text.
            return String.Format("ZG{0}/{1}/{2}", noticeNo.ToString(), ouName, year);
        }
    }
}
