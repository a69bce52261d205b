/*
 * Looks up UI strings by numeric ID in an XML table embedded in the assembly, with one column per
 * two-letter language code. It also maps the saved language setting to such a code.
 * SetCurrentCulture sets the thread's UI culture, which GetString(int) then reads, so it must run
 * before strings are fetched for the chosen language.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Data;

namespace LorreNix.GetCanon
{
	public class Languages
	{
		private DataSet			ds					= new DataSet();

		public Languages()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			using (Stream rdr = assembly.GetManifestResourceStream("LorreNix.GetCanon.Languages.xml"))
				ds.ReadXml(rdr);
		}

		public string GetString(int _iID)
		{
			return GetString(_iID, Thread.CurrentThread.CurrentUICulture.Name);
		}
		
		public string GetString(int _iID, string _sCulture)
		{
			if (ds.Tables.Count > 0)
			{
				// The lookup needs exactly one row, so a missing or duplicated ID returns the
				// corrupt-file text.
				DataRow [] rows = ds.Tables[0].Select("ID = '" + _iID + "'");

				if (rows.Length == 1)
				{
					string sCulture = _sCulture;

					// A region-specific name is cut at the hyphen to match a column name, so pt-BR
					// becomes pt.
					if (sCulture.IndexOf("-") >= 0)
						sCulture = sCulture.Substring(0, sCulture.IndexOf("-"));


					string sValue = "";

					if (ds.Tables[0].Columns.IndexOf(sCulture) >= 0)
						sValue = rows[0][sCulture].ToString();

					// If the column is missing or the cell is blank, the text comes from the en
					// column.
					if (sValue == "")
						sValue = rows[0]["en"].ToString();

					return sValue;
				}

				return "Language file is corrupt!";

			}

			return "Language file is missing!";
		}

	    public static string GetCurrentCulture(int _iLanguage)
		{
			Settings sett = new Settings();
			sett.Language = _iLanguage;

			return GetCurrentCulture(sett);
		}
	
		/// <summary>
		/// The small list indexes and the larger listed codes map to the same language code, and
		/// the setting is rewritten to the small index. For example, 1031 returns de and stores 4,
		/// while unknown values fall back to en and store 1.
		/// </summary>
		public static string GetCurrentCulture(Settings _sett)
		{
			string sCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

			switch (_sett.Language)
			{
				case 0:		// system
					sCulture =  Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
					_sett.Language = 0;
					break;
				case 2:		// sl
				case 1060:	// sl
					sCulture = "sl";
					_sett.Language = 2;
					break;
				case 3:		// it
				case 1040:	// it
					sCulture = "it";
					_sett.Language = 3;
					break;
				case 4:		// de
				case 1031:	// de
					sCulture = "de";
					_sett.Language = 4;
					break;
				case 5:		// nl
				case 1043:	// nl
					sCulture = "nl";
					_sett.Language = 5;
					break;
				case 6:		// fr
				case 1036:	// fr
					sCulture = "fr";
					_sett.Language = 6;
					break;
				case 7:		// da
				case 1030:	// da
					sCulture = "da";
					_sett.Language = 7;
					break;
				case 8:		// hu
				case 1038:	// hu
					sCulture = "hu";
					_sett.Language = 8;
					break;
				case 9:		// pt
				case 2070:	// pt
				case 1046:	// pt-BR
					sCulture = "pt";
					_sett.Language = 9;
					break;
				default:
				case 1:		// en
				case 1039:	// en
					sCulture = "en";
					_sett.Language = 1;
					break;
			}

			return sCulture;
		}

		public static void SetCurrentCulture(Settings _sett)
		{
			string sCulture = GetCurrentCulture(_sett);

			Thread.CurrentThread.CurrentUICulture = new CultureInfo(sCulture);
		}
	}
}
