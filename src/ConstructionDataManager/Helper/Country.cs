/*
 * Supplies a fixed list of countries, each pairing a two-letter lowercase code with a display
 * name, and loads them into a WinForms combo box. GetCountries builds a new ArrayList of new
 * Country objects on every call. FillCombobox appends those objects to a combo box, which shows
 * each one through ToString, so a selected item can be cast back to Country to read its code
 * through Value. Instances can only be made inside the class, so the entries in GetCountries are
 * the whole set.
 */
using System.Collections;
using System.Windows.Forms;

namespace ConstructionDataManager.Helper
{
	/// <summary>
	/// Country does not override Equals or GetHashCode, so two instances with the same code are
	/// equal only when they are the same object.
	/// </summary>
	public class Country
	{		
		/// <summary>
		/// The short code, such as "de" for Germany; set once by the constructor and exposed
		/// read-only through Value.
		/// </summary>
		private  string _value;
		/// <summary>
		/// The display name, returned by both ToString and Text.
		/// </summary>
		private string text;		
		/// <summary>
		/// Private, so no code outside this class can add a country. Arguments are stored as given,
		/// with no check for null or empty values.
		/// </summary>
		private Country(string _value, string text)
		{			
			this._value = _value;
			this.text = text;
		}
		
		/// <summary>
		/// A ComboBox with no DisplayMember renders each item through ToString, so what this
		/// returns is exactly what the user sees in the list.
		/// </summary>
		public override string ToString() 
		{
			return text;				
		}
		/// <summary>
		/// Read the code here after casting ComboBox.SelectedItem to Country; SelectedItem is null
		/// when nothing is chosen.
		/// </summary>
		public string Value
		{
			get{return _value;}
		}

		public string Text
		{
			get{return text;}
		}

		/// <summary>
		/// Appends and never clears, so calling this twice on the same combo box leaves 450 items
		/// with each country shown twice. If the combo box has Sorted set it orders items by their
		/// text; otherwise they keep the order of GetCountries. A null comboBox throws
		/// NullReferenceException at the Items access.
		/// </summary>
		public static void FillCombobox(ComboBox comboBox)
		{
			ArrayList CountryList =  GetCountries();
			// foreach casts each ArrayList element to Country. GetCountries adds nothing else, so
			// the cast cannot fail here.
			foreach (Country o in CountryList)
			{
				comboBox.Items.Add(o);
			}
		}

		/// <summary>
		/// Returns a new list of new objects on each call, so a caller may change its list without
		/// affecting anyone else. Because equality is by reference, an object from one call never
		/// matches one from another. For example, comboBox.Items.Contains(GetCountries()[0]) is
		/// false even after FillCombobox has loaded Afghanistan, so compare by Value instead.
		/// </summary>
		public static ArrayList GetCountries()
		{
			// The capacity of 225 equals the number of Add calls below, so the list never has to
			// grow while it is filled. Adding an entry only makes ArrayList grow past that size;
			// nothing else depends on the count.
			ArrayList col = new ArrayList(225);

			// Entries are listed by display name, not by code, and this is the order a combo box
			// without Sorted shows. For example, "gb" appears near the end under "United Kingdom".
			col.Add(new Country("af","Afghanistan"));
			col.Add(new Country("al","Albania"));
			col.Add(new Country("dz","Algeria"));
			col.Add(new Country("as","American Samoa"));
			col.Add(new Country("ad","Andorra"));
			col.Add(new Country("ao","Angola"));
			col.Add(new Country("ai","Anguilla"));
			col.Add(new Country("aq","Antarctica"));
			col.Add(new Country("ag","Antigue and Barbuda"));
			col.Add(new Country("ar","Argentina"));
			col.Add(new Country("am","Armenia"));
			col.Add(new Country("aw","Aruba"));
			col.Add(new Country("au","Australia"));
			col.Add(new Country("at","Austria"));
			col.Add(new Country("az","Azerbaijan"));
			col.Add(new Country("bs","Bahamas"));
			col.Add(new Country("bh","Bahrain"));
			col.Add(new Country("bd","Bangladesh"));
			col.Add(new Country("bb","Barbados"));
			col.Add(new Country("by","Belarus"));
			col.Add(new Country("be","Belgium"));
			col.Add(new Country("bz","Belize"));
			col.Add(new Country("bj","Benin"));
			col.Add(new Country("bm","Bermuda"));
			col.Add(new Country("bt","Bhutan"));
			col.Add(new Country("bo","Bolivia"));
			col.Add(new Country("ba","Bosnia and Herzegowina"));
			col.Add(new Country("bw","Botswana"));
			col.Add(new Country("bv","Bouvet Island"));
			col.Add(new Country("br","Brazil"));
			col.Add(new Country("bn","Brunei Darussalam"));
			col.Add(new Country("bg","Bulgaria"));
			col.Add(new Country("bf","Burkina Faso"));
			col.Add(new Country("bi","Burundi"));
			col.Add(new Country("kh","Cambodia"));
			col.Add(new Country("cm","Cameroon"));
			col.Add(new Country("ca","Canada"));
			col.Add(new Country("cv","Cape Verde"));
			col.Add(new Country("ky","Cayman Islands"));
			col.Add(new Country("cf","Central African Republic"));
			col.Add(new Country("td","Chad"));
			col.Add(new Country("cl","Chile"));
			col.Add(new Country("cn","China P.R."));
			col.Add(new Country("cx","Christmas Island"));
			col.Add(new Country("cc","Cocos (Keeling Islands)"));
			col.Add(new Country("co","Colombia"));
			col.Add(new Country("km","Comoros"));
			col.Add(new Country("cg","Congo"));
			col.Add(new Country("ck","Cook Islands"));
			col.Add(new Country("cr","Costa Rica"));
			col.Add(new Country("ci","Cote D'ivoire"));
			col.Add(new Country("hr","Croatia"));
			col.Add(new Country("cu","Cuba"));
			col.Add(new Country("cy","Cyprus"));
			col.Add(new Country("cz","Czech Republic"));
			col.Add(new Country("dk","Denmark"));
			col.Add(new Country("dj","Djibouti"));
			col.Add(new Country("dm","Dominica"));
			col.Add(new Country("do","Dominican Republic"));
			col.Add(new Country("tp","East Timor"));
			col.Add(new Country("ec","Ecuador"));
			col.Add(new Country("eg","Egypt"));
			col.Add(new Country("sv","El Salvador"));
			col.Add(new Country("gq","Equatorial Guinea"));
			col.Add(new Country("er","Eritrea"));
			col.Add(new Country("ee","Estonia"));
			col.Add(new Country("et","Ethiopia"));
			col.Add(new Country("fk","Falkland Islands (Malvinas)"));
			col.Add(new Country("fj","Fiji"));
			col.Add(new Country("fi","Finland"));
			col.Add(new Country("fr","France"));
			col.Add(new Country("gf","French Guiana"));
			col.Add(new Country("pf","French Polynesia"));
			col.Add(new Country("tf","French Southern Territories"));
			col.Add(new Country("ga","Gabon"));
			col.Add(new Country("gm","Gambia"));
			col.Add(new Country("ge","Georgia"));
			col.Add(new Country("de","Germany"));
			col.Add(new Country("gh","Ghana"));
			col.Add(new Country("gi","Gibraltar"));
			col.Add(new Country("gr","Greece"));
			col.Add(new Country("gl","Greenland"));
			col.Add(new Country("gd","Grenada"));
			col.Add(new Country("gp","Guadeloupe"));
			col.Add(new Country("gu","Guam"));
			col.Add(new Country("gt","Guatemala"));
			col.Add(new Country("gn","Guinea"));
			col.Add(new Country("gw","Guinea-bissau"));
			col.Add(new Country("gy","Guyana"));
			col.Add(new Country("ht","Haiti"));
			col.Add(new Country("hn","Honduras"));
			col.Add(new Country("hu","Hungary"));
			col.Add(new Country("is","Iceland"));
			col.Add(new Country("in","India"));
			col.Add(new Country("id","Indonesia"));
			col.Add(new Country("ir","Iran"));
			col.Add(new Country("iq","Iraq"));
			col.Add(new Country("ie","Ireland"));
			col.Add(new Country("il","Israel"));
			col.Add(new Country("it","Italy"));
			col.Add(new Country("jm","Jamaica"));
			col.Add(new Country("jp","Japan"));
			col.Add(new Country("jo","Jordan"));
			col.Add(new Country("kz","Kazakhstan"));
			col.Add(new Country("ke","Kenya"));
			col.Add(new Country("kp","Korea (Dem. People's Rep)"));
			col.Add(new Country("kr","Korea, (Republic of)"));
			col.Add(new Country("kw","Kuwait"));
			col.Add(new Country("kg","Kyrgyzstan"));
			col.Add(new Country("la","Lao"));
			col.Add(new Country("lv","Latvia"));
			col.Add(new Country("lb","Lebanon"));
			col.Add(new Country("ls","Lesotho"));
			col.Add(new Country("lr","Liberia"));
			col.Add(new Country("ly","Libya"));
			col.Add(new Country("li","Liechtenstein"));
			col.Add(new Country("lt","Lithuania"));
			col.Add(new Country("lu","Luxembourg"));
			col.Add(new Country("mo","Macau"));
			col.Add(new Country("mk","Macedonia"));
			col.Add(new Country("mg","Madagascar"));
			col.Add(new Country("mw","Malawi"));
			col.Add(new Country("my","Malaysia"));
			col.Add(new Country("mv","Maldives"));
			col.Add(new Country("ml","Mali"));
			col.Add(new Country("mt","Malta"));
			col.Add(new Country("mh","Marshall Islands"));
			col.Add(new Country("mq","Martinique"));
			col.Add(new Country("mr","Mauritania"));
			col.Add(new Country("mu","Mauritius"));
			col.Add(new Country("yt","Mayotte"));
			col.Add(new Country("mx","Mexico"));
			col.Add(new Country("fm","Micronesia"));
			col.Add(new Country("md","Moldova"));
			col.Add(new Country("mc","Monaco"));
			col.Add(new Country("mn","Mongolia"));
			col.Add(new Country("ms","Montserrat"));
			col.Add(new Country("ma","Morocco"));
			col.Add(new Country("mz","Mozambique"));
			col.Add(new Country("mm","Myanmar"));
			col.Add(new Country("na","Namibia"));
			col.Add(new Country("nr","Nauru"));
			col.Add(new Country("np","Nepal"));
			col.Add(new Country("nl","Netherlands"));
			col.Add(new Country("an","Netherlands Antilles"));
			col.Add(new Country("nc","New Caledonia"));
			col.Add(new Country("nz","New Zealand"));
			col.Add(new Country("ni","Nicaragua"));
			col.Add(new Country("ne","Niger"));
			col.Add(new Country("ng","Nigeria"));
			col.Add(new Country("nu","Niue"));
			col.Add(new Country("nf","Norfolk Island"));
			col.Add(new Country("no","Norway"));
			col.Add(new Country("om","Oman"));
			col.Add(new Country("pk","Pakistan"));
			col.Add(new Country("pw","Palau"));
			col.Add(new Country("pa","Panama"));
			col.Add(new Country("pg","Papua New Guinea"));
			col.Add(new Country("py","Paraguay"));
			col.Add(new Country("pe","Peru"));
			col.Add(new Country("ph","Philippines"));
			col.Add(new Country("pn","Pitcairn"));
			col.Add(new Country("pl","Poland"));
			col.Add(new Country("pt","Portugal"));
			col.Add(new Country("pr","Puerto Rico"));
			col.Add(new Country("qa","Qatar"));
			col.Add(new Country("re","Reunion"));
			col.Add(new Country("ro","Romania"));
			col.Add(new Country("ru","Russia"));
			col.Add(new Country("rw","Rwanda"));
			col.Add(new Country("lc","Saint Lucia"));
			col.Add(new Country("ws","Samoa"));
			col.Add(new Country("sm","San Marino"));
			col.Add(new Country("st","Sao Tome and Principe"));
			col.Add(new Country("sa","Saudi Arabia"));
			col.Add(new Country("sn","Senegal"));
			col.Add(new Country("yu","Serbia and Montenegro"));
			col.Add(new Country("sc","Seychelles"));
			col.Add(new Country("sl","Sierra Leone"));
			col.Add(new Country("sg","Singapore"));
			col.Add(new Country("sk","Slovakia"));
			col.Add(new Country("si","Slovenia"));
			col.Add(new Country("sb","Solomon Islands"));
			col.Add(new Country("so","Somalia"));
			col.Add(new Country("za","South Africa"));
			col.Add(new Country("es","Spain"));
			col.Add(new Country("lk","Sri Lanka"));
			col.Add(new Country("sh","St. Helena"));
			col.Add(new Country("pm","St. Pierre and Miquelon"));
			col.Add(new Country("sd","Sudan"));
			col.Add(new Country("sr","Suriname"));
			col.Add(new Country("sz","Swaziland"));
			col.Add(new Country("se","Sweden"));
			col.Add(new Country("ch","Switzerland"));
			col.Add(new Country("sy","Syrian Arab Republic"));
			col.Add(new Country("tw","Taiwan"));
			col.Add(new Country("tj","Tajikistan"));
			col.Add(new Country("tz","Tanzania"));
			col.Add(new Country("th","Thailand"));
			col.Add(new Country("tg","Togo"));
			col.Add(new Country("tk","Tokelau"));
			col.Add(new Country("to","Tonga"));
			col.Add(new Country("tt","Trinidad and Tobago"));
			col.Add(new Country("tn","Tunisia"));
			col.Add(new Country("tr","Turkey"));
			col.Add(new Country("tm","Turkmenistan"));
			col.Add(new Country("tc","Turks and Caicos Islands"));
			col.Add(new Country("tv","Tuvalu"));
			col.Add(new Country("ug","Uganda"));
			col.Add(new Country("ua","Ukraine"));
			col.Add(new Country("ae","United Arab Emirates"));
			col.Add(new Country("gb","United Kingdom"));
			col.Add(new Country("uy","Uruguay"));
			// Sits after "Uruguay" because the ordering ignores case: comparing "usa" with
			// "uruguay", 's' comes after 'r'.
			col.Add(new Country("us","USA"));
			col.Add(new Country("uz","Uzbekistan"));
			col.Add(new Country("vu","Vanuatu"));
			col.Add(new Country("ve","Venezuela"));
			col.Add(new Country("vn","Vietnam"));
			col.Add(new Country("vg","Virgin Islands (British)"));
			col.Add(new Country("vi","Virgin Islands (U.S.)"));
			col.Add(new Country("eh","Western Sahara"));
			col.Add(new Country("ye","Yemen"));
			col.Add(new Country("zr","Zaire"));
			col.Add(new Country("zm","Zambia"));
			col.Add(new Country("zw","Zimbabwe"));

			// Holds all 225 entries; codes are stored exactly as written above and are compared as
			// plain strings by any caller.
			return col;
		}
	}
}
