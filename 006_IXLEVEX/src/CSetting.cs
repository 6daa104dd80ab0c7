/*
 * Stores named settings as key/value rows in tblSetting and exposes them as typed static
 * properties. Each row is either shared, with no owner, or owned by one LanvatiaUser. The instance
 * side is a CEntityBase entity: the query builders, LoadFromDataTable, CanInsert and
 * InitializeValues supply the SQL and field mapping, and SettingID is assigned by CanInsert on
 * first insert. A lazily cached CLanvatiaUser is kept in step through its database events. The
 * static side sends every stored property through GetValue and SetValue, which find the row by key
 * and owner and create it when it is missing. Each property converts the stored text to bool, int,
 * DateTime or string and falls back to a default when the text is empty; many also fall back when
 * no user is logged in.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using CustomEntities = IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class;


namespace IXLEVEX{
public class CSetting:CEntityBase
{
	/// <summary>
	/// Numbers the persisted columns of tblSetting in the same order the insert query lists them,
	/// from SettingID = 1 to LastDateSynchronised = 6, with None reserved as 0.
	/// </summary>
	public enum Fields
	{
		None = 0,
		SettingID = 1,
		SettingKey = 2,
		Value = 3,
		LanvatiaUserID = 4,
		LastDateModified = 5,
		LastDateSynchronised = 6
	}

	/// <summary>
	/// Holds the user built by the LanvatiaUser getter or assigned through its setter. It is null
	/// until then and again after ClearObjects. While it is set, this setting is subscribed to the
	/// user's loaded, saved and deleted events.
	/// </summary>
	private CLanvatiaUser m_objLanvatiaUser = null;
	/// <summary>
	/// Stays 0 for a row that has not been inserted; CanInsert replaces 0 with the next free ID
	/// from tblSetting, and LoadFromDataTable or the ID constructor fill it for existing rows.
	/// </summary>
	private int m_intSettingID ;
	/// <summary>
	/// Keeps the key text exactly as assigned or as read from the table. ENCD.Encode is applied
	/// only when the insert and update queries are built, and ENCD.Decode on every read through
	/// SettingKey.
	/// </summary>
	private string m_strSettingKey ;
	private string m_strValue ;
	/// <summary>
	/// A value of 0 stands for a shared setting with no owner; LoadFromDataTable turns a NULL
	/// column into 0, and GetValue and SetValue use 0 in the same sense.
	/// </summary>
	private int m_intLanvatiaUserID ;
	private DateTime m_dtLastDateModified ;
	private DateTime m_dtLastDateSynchronised ;

	/// <summary>
	/// Loaded lazily and reloaded whenever LanvatiaUserID no longer matches the cached object. An
	/// ID of 0 gives a new, empty user object.
	/// </summary>
	public CLanvatiaUser LanvatiaUser
	{
		get{
			// Example: the cache holds user 5 and LanvatiaUserID is then set to 7; the next read
			// detaches from user 5 and builds user 7.
			if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID){
				// The removal creates new delegate instances, which still works because C# matches
				// delegates by target and method. Without this detach, the old user's events would
				// keep rewriting m_intLanvatiaUserID after it has been replaced.
				if (m_objLanvatiaUser != null){
					m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
				// Any ID not above zero takes the empty-object branch, negative values as well as
				// 0.
				if (LanvatiaUserID > 0)
					m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
				else
					m_objLanvatiaUser = new CLanvatiaUser();
				// These handlers keep m_intLanvatiaUserID in step with the user object when it is
				// loaded, saved or deleted.
				m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
			}
			return m_objLanvatiaUser;
		}
		set{
			// Detaches from the previous user first so that only the newly assigned object can
			// update this setting's owner ID.
			if (m_objLanvatiaUser != null){
				m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
			}
			// The owner ID is copied from the new object at once, without waiting for a save
			// event. Assigning null makes the setting shared again, with ID 0.
			m_intLanvatiaUserID = value != null ? value.LanvatiaUserID : 0;
			// Sets FnValuesUpdated, the same flag every persisted setter in this class raises when
			// a stored field changes.
			FnValuesUpdated = true; 
			m_objLanvatiaUser = value;
			// Handlers are attached only to a non-null object, so after assigning null nothing
			// feeds back into m_intLanvatiaUserID.
			if (value != null){
				m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
			}
		}
	}

	/// <summary>
	/// Drops the cached user and its three subscriptions but keeps m_intLanvatiaUserID. The next
	/// LanvatiaUser read therefore rebuilds the user from the stored ID.
	/// </summary>
	public override void ClearObjects(){
		if (m_objLanvatiaUser != null){
			m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
			m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
			m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
			m_objLanvatiaUser = null;
		}
		base.ClearObjects();
	}

	/// <summary>
	/// Saves the cached user only if one was built or assigned; when nothing touched LanvatiaUser,
	/// no user save happens. If that save raises DatabaseSaved, the handler below copies the user's
	/// ID into this setting.
	/// </summary>
	public override void SaveForeign(){
		if (m_objLanvatiaUser != null)
			m_objLanvatiaUser.Save();
	}

	/// <summary>
	/// Serves both DatabaseLoaded and DatabaseSaved. It reads the ID from the cached field rather
	/// than from sender, which is the same object while the subscriptions above are in place.
	/// </summary>
	private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e) {
		m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
		FnValuesUpdated = true; 
	}

	/// <summary>
	/// Once the owner is deleted, the setting points at no user: the ID becomes 0 and the next
	/// LanvatiaUser read builds an empty user object.
	/// </summary>
	private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e) {
		m_intLanvatiaUserID = 0;
		FnValuesUpdated = true; 
	}

	/// <summary>
	/// Read-only from outside; the value comes from the ID constructor, LoadFromDataTable or
	/// CanInsert.
	/// </summary>
	public int SettingID{
		[DebuggerNonUserCode()]
		get{return m_intSettingID;}
	}

	/// <summary>
	/// Reads always pass through ENCD.Decode, while the setter stores the given text untouched;
	/// encoding happens only when the SQL is built.
	/// </summary>
	public string SettingKey{
		[DebuggerNonUserCode()]
		get{return ENCD.Decode(m_strSettingKey);}
		[DebuggerNonUserCode()]
		set{m_strSettingKey = value; FnValuesUpdated = true;}
	}

	/// <summary>
	/// Same storage rule as SettingKey: raw text is kept in the field, it is decoded on read and
	/// encoded only in the insert and update queries.
	/// </summary>
	public string Value{
		[DebuggerNonUserCode()]
		get{return ENCD.Decode(m_strValue);}
		[DebuggerNonUserCode()]
		set{m_strValue = value; FnValuesUpdated = true;}
	}

	/// <summary>
	/// Changing the ID does not touch the cached user directly; the LanvatiaUser getter notices the
	/// mismatch on its next read and reloads.
	/// </summary>
	public int LanvatiaUserID{
		[DebuggerNonUserCode()]
		get{return m_intLanvatiaUserID;}
		[DebuggerNonUserCode()]
		set{m_intLanvatiaUserID = value; FnValuesUpdated = true;}
	}

	/// <summary>
	/// Both the getter and the setter pass the value through m_objAccess.GetValidDateTime, so what
	/// is stored and what is returned are both normalised by that helper.
	/// </summary>
	public DateTime LastDateModified{
		[DebuggerNonUserCode()]
		get{return m_objAccess.GetValidDateTime(m_dtLastDateModified);}
		[DebuggerNonUserCode()]
		set{m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true;}
	}

	/// <summary>
	/// Uses the same GetValidDateTime normalisation in both directions as LastDateModified.
	/// </summary>
	public DateTime LastDateSynchronised{
		[DebuggerNonUserCode()]
		get{return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised);}
		[DebuggerNonUserCode()]
		set{m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true;}
	}

	#region Custom Functions

	/// <summary>
	/// All Leave_ and Email_ properties share this one static instance: they write through
	/// EncrypText and read back through DecreyptText, so both directions use the key given here.
	/// </summary>
	private static CEncrypt objEncrypt = new CEncrypt("ENCRYPTION_KEY_PLACEHOLDER");

	/// <summary>
	/// Reads the shared (ownerless) copy of a key. An empty key returns "" without querying.
	/// </summary>
	public static string GetValue(string keyname)
	{
		if(keyname != "")
			return GetValue(keyname,0);
		else
			return "";
	}

	/// <summary>
	/// Finds the row for this key and owner and returns its decoded Value. A missing row is created
	/// on the spot, so reading a key for the first time leaves an empty row behind. Typed
	/// properties rely on that empty value to choose their defaults.
	/// </summary>
	public static string GetValue(string keyname, int UserID)
	{
		if(keyname != "")
		{
			CSettingList sol = null;
			// Single quotes are doubled so the key stays inside the SQL literal, e.g. O'Brien
			// becomes O''Brien. The match uses LIKE, so % and _ in a key act as SQL wildcards.
			string strKey = keyname.Replace("'", "''");
			// With UserID 0 the query matches the shared row (stored with a NULL user). With a
			// nonzero UserID it matches only that user's row.
			if (UserID == 0)
				sol = new CSettingList("select * from tblSetting where SettingKey like '" + strKey + "' and LanvatiaUserID is null");
			else
				sol = new CSettingList("select * from tblSetting where SettingKey like '" + strKey + "' and LanvatiaUserID = " + UserID);
			// If several rows match, the first one the list yields is used; if none match, so is
			// null.
			CSetting so = sol.FirstOrDefault();
			// The created row stores the original keyname, not the quote-doubled copy, with an
			// empty value and the requested owner ID.
			if(so == null)
			{
				// Any failure while creating or saving the row is swallowed, so a read never
				// throws from this block. If Save fails, the unsaved object's Value is still
				// returned.
				try
				{
					so = new CSetting();
					so.SettingKey = keyname;
					so.Value = "";
					so.LanvatiaUserID = UserID;
					so.Save();
				}
				catch{}
			}
			// so can be null here only when the CSetting constructor itself threw inside the try
			// block.
			if(so != null)
				return so.Value;
		}
		return "";
	}

	/// <summary>
	/// Writes the shared (ownerless) copy of a key.
	/// </summary>
	public static void SetValue(string keyname, string value)
	{
		SetValue(keyname,0,value);
	}

	/// <summary>
	/// Uses the same lookup as GetValue, then updates the row or creates it. Unlike GetValue there
	/// is no catch, so a failed Save reaches the caller. An empty key does nothing.
	/// </summary>
	public static void SetValue(string keyname, int UserID, string value)
	{
		if(keyname != "")
		{
			CSettingList sol = null;
			string strKey = keyname.Replace("'", "''");
			if (UserID == 0)
				sol = new CSettingList("select * from tblSetting where SettingKey like '" + strKey + "' and LanvatiaUserID is null");
			else
				sol = new CSettingList("select * from tblSetting where SettingKey like '" + strKey + "' and LanvatiaUserID = " + UserID);
			CSetting so = sol.FirstOrDefault();
			// An existing row keeps its stored key text. Because the match uses LIKE, a key
			// differing only in the case or wildcards of its text can update a row stored under
			// other spelling.
			if(so == null)
			{
				so = new CSetting();
				so.SettingKey = keyname;
				so.LanvatiaUserID = UserID;
			}
			// For a new object SettingID is still 0 at this point; CanInsert assigns the real ID
			// when the row is inserted.
			so.Value = value;
			so.Save();
		}
	}

	/// <summary>
	/// A shared flag whose default is written to the table, unlike most properties here, which only
	/// return their default.
	/// </summary>
	public static bool VIPEmployeeID_OrderIsNumerical
	{
		get
		{
			// On first use GetValue inserts an empty row, SetValue then stores "true", and the
			// next GetValue reads it back. That is three queries plus the insert; later reads take
			// two queries.
			if(string.IsNullOrEmpty(GetValue("VIPEmployeeID_OrderIsNumerical")))
				SetValue("VIPEmployeeID_OrderIsNumerical","true");
			// bool.Parse ignores case and surrounding whitespace, so the "True"/"False" written by
			// bool.ToString read back correctly. Any other text throws FormatException.
			return bool.Parse(GetValue("VIPEmployeeID_OrderIsNumerical"));
		}
		set
		{
			SetValue("VIPEmployeeID_OrderIsNumerical",value.ToString());
		}
	}
	/// <summary>
	/// Same persisted-default pattern as VIPEmployeeID_OrderIsNumerical: shared, "true" is written
	/// on first read, and text that is not a bool throws.
	/// </summary>
	public static bool ClockSystemCode_OrderIsNumerical
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("ClockSystemCode_OrderIsNumerical")))
				SetValue("ClockSystemCode_OrderIsNumerical", "true");
			return bool.Parse(GetValue("ClockSystemCode_OrderIsNumerical"));
		}
		set
		{
			SetValue("ClockSystemCode_OrderIsNumerical", value.ToString());
		}
	}
	/// <summary>
	/// A shared flag. An empty value returns false without writing it back. Each read calls
	/// GetValue twice, so it queries twice.
	/// </summary>
	public static bool ExportRequiresApproval
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("ExportRequiresApproval")))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(GetValue("ExportRequiresApproval"));
				return value;
			}
		}
		set
		{
			SetValue("ExportRequiresApproval", value.ToString());
		}
	}

	/// <summary>
	/// Shared flag, false when unset; the default is returned, not stored.
	/// </summary>
	public static bool ExportOneStep
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("ExportOneStep")))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(GetValue("ExportOneStep"));
				return value;
			}
		}
		set
		{
			SetValue("ExportOneStep", value.ToString());
		}
	}

	/// <summary>
	/// Per-user day count, 31 when unset or when nobody is logged in. Writes are ignored while
	/// nobody is logged in.
	/// </summary>
	public static int Exporting_IncludeExportFromDateWithinDays
	{
		get
		{
			// The logged-in check comes before GetValue, so with no user nothing is read or
			// created in the table.
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Exporting_IncludeExportFromDateWithinDays", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return 31;
				}
				else
				{
					// int.Parse uses the current culture and throws on non-numeric text; the
					// setter writes int.ToString, which reads back under the same culture.
					return int.Parse(GetValue("Exporting_IncludeExportFromDateWithinDays", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				}
			}
			else
			{
				return 31;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Exporting_IncludeExportFromDateWithinDays", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset or logged out; the setter does nothing while logged out.
	/// </summary>
	public static bool AutoBiostarSync_SyncOnStartup
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoBiostarSync_SyncOnStartup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("AutoBiostarSync_SyncOnStartup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoBiostarSync_SyncOnStartup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag with the same rules as AutoBiostarSync_SyncOnStartup: false by default and
	/// writes are ignored without a user.
	/// </summary>
	public static bool AutoBiostarSync_SyncAutomatically
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoBiostarSync_SyncAutomatically", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("AutoBiostarSync_SyncAutomatically", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoBiostarSync_SyncAutomatically", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool AutoBiostarSync_SyncDaily
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoBiostarSync_SyncDaily", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("AutoBiostarSync_SyncDaily", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoBiostarSync_SyncDaily", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user hour, 7 when unset or logged out. The literal 07 is plain decimal 7, since C# has
	/// no octal literals. No range check is made on stored or assigned values.
	/// </summary>
	public static int AutoBiostarSync_SyncAutomaticallyDailyHour
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoBiostarSync_SyncAutomaticallyDailyHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return 07;
				}
				else
				{
					return int.Parse(GetValue("AutoBiostarSync_SyncAutomaticallyDailyHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				}
			}
			else
			{
				return 07;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoBiostarSync_SyncAutomaticallyDailyHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user minute, 0 when unset or logged out, with no range check.
	/// </summary>
	public static int AutoBiostarSync_SyncAutomaticallyDailyMinute
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoBiostarSync_SyncAutomaticallyDailyMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return 00;
				}
				else
				{
					return int.Parse(GetValue("AutoBiostarSync_SyncAutomaticallyDailyMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				}
			}
			else
			{
				return 00;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoBiostarSync_SyncAutomaticallyDailyMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	public static bool AutoBiostarSync_AutomaticallyCalculateRules
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoBiostarSync_AutomaticallyCalculateRules", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("AutoBiostarSync_AutomaticallyCalculateRules", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoBiostarSync_AutomaticallyCalculateRules", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user date without time of day, null when unset or logged out.
	/// </summary>
	public static DateTime? AutoBiostarSync_LastDateSync
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoBiostarSync_LastDateSync", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return null;
				}
				else
				{
					string value = GetValue("AutoBiostarSync_LastDateSync", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
					// Expects three dot-separated parts in year, month, day order; for example
					// month 3 and day 5 are stored as 3 and 5, not 03 and 05. Fewer parts throw
					// IndexOutOfRangeException, and an invalid date throws from the DateTime
					// constructor.
					string[] arguments = value.Split('.');

					DateTime from = new DateTime(int.Parse(arguments[0]), int.Parse(arguments[1]), int.Parse(arguments[2]));
					return from;
				}
			}
			else
			{
				return null;
			}
		}
		set
		{
			// Assigning null writes nothing, so once stored the value cannot be set back to null
			// through this property; the time of day is dropped.
			if (CustomEntities.g_Login.CurrentUser != null && value != null)
			{
				SetValue("AutoBiostarSync_LastDateSync", CustomEntities.g_Login.CurrentUser.LanvatiaUserID,
					value.Value.Year + "." + value.Value.Month + "." + value.Value.Day);
			}
		}
	}

	/// <summary>
	/// The default depends on login state: 30 with a user and no stored value, but 1000 with no
	/// user.
	/// </summary>
	public static int AutoBiostarSync_SyncAutomaticallyMinutes
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoBiostarSync_SyncAutomaticallyMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return 30;
				}
				else
				{
					return int.Parse(GetValue("AutoBiostarSync_SyncAutomaticallyMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				}
			}
			else
			{
				return 1000;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoBiostarSync_SyncAutomaticallyMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag that defaults to true, both when unset and when nobody is logged in.
	/// </summary>
	public static bool AutoUpdate_Enabled
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoUpdate_Enabled", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return true;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("AutoUpdate_Enabled", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return true;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoUpdate_Enabled", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag defaulting to true in both fallback cases.
	/// </summary>
	public static bool AutoUpdate_FromLanvatiaServer
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoUpdate_FromLanvatiaServer", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return true;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("AutoUpdate_FromLanvatiaServer", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return true;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoUpdate_FromLanvatiaServer", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag defaulting to false in both fallback cases.
	/// </summary>
	public static bool AutoUpdate_FromCustomLocation
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoUpdate_FromCustomLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("AutoUpdate_FromCustomLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoUpdate_FromCustomLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag defaulting to true in both fallback cases.
	/// </summary>
	public static bool AutoUpdate_RemoveFilesAfterUpdate
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoUpdate_RemoveFilesAfterUpdate", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return true;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("AutoUpdate_RemoveFilesAfterUpdate", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return true;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoUpdate_RemoveFilesAfterUpdate", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user folder. The default is a Downloads subfolder of the application's startup folder,
	/// built with a trailing backslash, e.g. StartupPath\Downloads\. Stored values are returned as
	/// they are, so a trailing separator is not guaranteed.
	/// </summary>
	public static string AutoUpdate_SaveToLocation
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoUpdate_SaveToLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return Application.StartupPath + @"\Downloads\";
				}
				else
				{
					return GetValue("AutoUpdate_SaveToLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
			{
				return Application.StartupPath + @"\Downloads\";
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoUpdate_SaveToLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user location, "" when unset or logged out.
	/// </summary>
	public static string AutoUpdate_GetFromLocation
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoUpdate_GetFromLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return GetValue("AutoUpdate_GetFromLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
			{
				return "";
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoUpdate_GetFromLocation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// A shared value, not tied to a user, returned as stored or "" when unset.
	/// </summary>
	public static string AutoUpdate_LatestVersionAvailable
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("AutoUpdate_LatestVersionAvailable")))
			{
				return "";
			}
			else
				return GetValue("AutoUpdate_LatestVersionAvailable");
		}
		set
		{
			SetValue("AutoUpdate_LatestVersionAvailable", value.ToString());
		}
	}

	/// <summary>
	/// A shared value with the same rules as AutoUpdate_LatestVersionAvailable.
	/// </summary>
	public static string AutoUpdate_LatestUpdaterVersionAvailable
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("AutoUpdate_LatestUpdaterVersionAvailable")))
			{
				return "";
			}
			else
				return GetValue("AutoUpdate_LatestUpdaterVersionAvailable");
		}
		set
		{
			SetValue("AutoUpdate_LatestUpdaterVersionAvailable", value.ToString());
		}
	}

	/// <summary>
	/// Per-user value, "" when unset or logged out; unlike the two Latest properties above it is
	/// stored per user.
	/// </summary>
	public static string AutoUpdate_MyUpdaterVersion
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoUpdate_MyUpdaterVersion", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return GetValue("AutoUpdate_MyUpdaterVersion", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
			{
				return "";
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoUpdate_MyUpdaterVersion", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user value, "" when unset or logged out.
	/// </summary>
	public static string AutoUpdate_MyLanvatia2Version
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("AutoUpdate_MyLanvatia2Version", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return GetValue("AutoUpdate_MyLanvatia2Version", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
			{
				return "";
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("AutoUpdate_MyLanvatia2Version", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user date that falls back to the current moment, including time of day, when nothing
	/// usable is stored.
	/// </summary>
	public static DateTime DepartmentalAttendance_Date
	{
		get
		{
			// The || short-circuits, so CurrentUser is dereferenced only when it is not null.
			if (CustomEntities.g_Login.CurrentUser == null || string.IsNullOrEmpty(GetValue("DepartmentalAttendance_Date", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return DateTime.Now;
			}
			else
			{
				// Text that DateTime.Parse cannot read also falls back to DateTime.Now instead of
				// throwing.
				try
				{
					DateTime value = DateTime.Parse(GetValue("DepartmentalAttendance_Date", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
				catch
				{
					return DateTime.Now;
				}
			}
		}
		set
		{
			// DateTime.ToString and DateTime.Parse both use the current culture, so the value,
			// including its time, round-trips only while the culture stays the same.
			SetValue("DepartmentalAttendance_Date", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	/// <summary>
	/// The DepartmentalAttendance getters and setters read CurrentUser.LanvatiaUserID without a
	/// null check. A user must be logged in before they are used.
	/// </summary>
	public static bool DepartmentalAttendance_ShowTotal
	{
		get
		{
			// An unset value reads as false. The other DepartmentalAttendance flags below follow
			// the same rule.
			if (string.IsNullOrEmpty(GetValue("DepartmentalAttendance_ShowTotal", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				return bool.Parse(GetValue("DepartmentalAttendance_ShowTotal", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}
		}
		set
		{
			SetValue("DepartmentalAttendance_ShowTotal", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	public static bool DepartmentalAttendance_ShowAttended
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DepartmentalAttendance_ShowAttended", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				return bool.Parse(GetValue("DepartmentalAttendance_ShowAttended", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}
		}
		set
		{
			SetValue("DepartmentalAttendance_ShowAttended", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	public static bool DepartmentalAttendance_ShowAbsent
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DepartmentalAttendance_ShowAbsent", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				return bool.Parse(GetValue("DepartmentalAttendance_ShowAbsent", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}
		}
		set
		{
			SetValue("DepartmentalAttendance_ShowAbsent", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	public static bool DepartmentalAttendance_IncludeInEntries
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DepartmentalAttendance_IncludeInEntries", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				return bool.Parse(GetValue("DepartmentalAttendance_IncludeInEntries", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}
		}
		set
		{
			SetValue("DepartmentalAttendance_IncludeInEntries", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	public static bool DepartmentalAttendance_IncludeOutEntries
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DepartmentalAttendance_IncludeOutEntries", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				return bool.Parse(GetValue("DepartmentalAttendance_IncludeOutEntries", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}
		}
		set
		{
			SetValue("DepartmentalAttendance_IncludeOutEntries", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	public static bool DepartmentalAttendance_OrderByEmployeeCode
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DepartmentalAttendance_OrderByEmployeeCode", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				return bool.Parse(GetValue("DepartmentalAttendance_OrderByEmployeeCode", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}
		}
		set
		{
			SetValue("DepartmentalAttendance_OrderByEmployeeCode", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	public static bool DepartmentalAttendance_OrderByFirstnameSurname
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DepartmentalAttendance_OrderByFirstnameSurname", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				return bool.Parse(GetValue("DepartmentalAttendance_OrderByFirstnameSurname", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}
		}
		set
		{
			SetValue("DepartmentalAttendance_OrderByFirstnameSurname", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	public static int DepartmentalAttendance_LanvatiaDepartmentID
	{
		get
		{
			// Per-user department ID, 0 when unset; int.Parse throws on non-numeric text.
			if (string.IsNullOrEmpty(GetValue("DepartmentalAttendance_LanvatiaDepartmentID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 0;
			}
			else
			{
				return int.Parse(GetValue("DepartmentalAttendance_LanvatiaDepartmentID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}
		}
		set
		{
			SetValue("DepartmentalAttendance_LanvatiaDepartmentID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
		}
	}

	/// <summary>
	/// Shared flag, false when unset.
	/// </summary>
	public static bool DocumentManagement_DisableEncryption
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DocumentManagement_DisableEncryption")))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(GetValue("DocumentManagement_DisableEncryption"));
				return value;
			}
		}
		set
		{
			SetValue("DocumentManagement_DisableEncryption", value.ToString());
		}
	}

	/// <summary>
	/// Shared flag, false when unset.
	/// </summary>
	public static bool DocumentManagement_DisableCompression
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DocumentManagement_DisableCompression")))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(GetValue("DocumentManagement_DisableCompression"));
				return value;
			}
		}
		set
		{
			SetValue("DocumentManagement_DisableCompression", value.ToString());
		}
	}

	/// <summary>
	/// Shared flag, false when unset.
	/// </summary>
	public static bool DocumentManagement_KeepOnlineBackupsOfDeletedFiles
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("DocumentManagement_KeepOnlineBackupsOfDeletedFiles")))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(GetValue("DocumentManagement_KeepOnlineBackupsOfDeletedFiles"));
				return value;
			}
		}
		set
		{
			SetValue("DocumentManagement_KeepOnlineBackupsOfDeletedFiles", value.ToString());
		}
	}

	/// <summary>
	/// Unlike the three shared DocumentManagement flags above, this one is per user: false when
	/// unset or logged out, and writes are ignored without a user.
	/// </summary>
	public static bool DocumentManagement_AutomaticallyUploadFiles
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("DocumentManagement_AutomaticallyUploadFiles", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("DocumentManagement_AutomaticallyUploadFiles", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("DocumentManagement_AutomaticallyUploadFiles", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// The master switch read by ShouldBackup. It is the only AutoBackup getter that checks for a
	/// logged-in user, returning false without one.
	/// </summary>
	public static bool AutoBackup_IsOn
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_IsOn", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(CSetting.GetValue("AutoBackup_IsOn", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_IsOn", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// The getter reads CurrentUser.LanvatiaUserID directly, so it needs a logged-in user, while
	/// the setter does nothing without one. The remaining AutoBackup properties below follow the
	/// same split.
	/// </summary>
	public static bool AutoBackup_IsMinutes
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_IsMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(CSetting.GetValue("AutoBackup_IsMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_IsMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user flag, false when unset. ShouldBackup checks it before IsMinutes and IsWeekly.
	/// </summary>
	public static bool AutoBackup_IsDaily
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_IsDaily", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(CSetting.GetValue("AutoBackup_IsDaily", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_IsDaily", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset. ShouldBackup consults it only when neither IsDaily nor
	/// IsMinutes is set.
	/// </summary>
	public static bool AutoBackup_IsWeekly
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_IsWeekly", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(CSetting.GetValue("AutoBackup_IsWeekly", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_IsWeekly", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// The interval ShouldBackup compares elapsed minutes against. It is 0 when unset, so with
	/// IsMinutes on any positive elapsed time counts as due.
	/// </summary>
	public static int AutoBackup_MinuteMinutes
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_MinuteMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 0;
			}
			else
			{
				int value = int.Parse(CSetting.GetValue("AutoBackup_MinuteMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_MinuteMinutes", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user hour, 0 when unset, with no range check.
	/// </summary>
	public static int AutoBackup_DayHour
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_DayHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 0;
			}
			else
			{
				int value = int.Parse(CSetting.GetValue("AutoBackup_DayHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_DayHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user minute, 0 when unset.
	/// </summary>
	public static int AutoBackup_DayMinute
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_DayMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 0;
			}
			else
			{
				int value = int.Parse(CSetting.GetValue("AutoBackup_DayMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}
        }
        set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_DayMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Compared by ShouldBackup with an exact, case-sensitive match against DayOfWeek.ToString(),
	/// so the stored text must be an English enum name such as "Monday". "" never matches.
	/// </summary>
	public static string AutoBackup_WeekDay
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_WeekDay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return "";
			}
			else
			{
				return CSetting.GetValue("AutoBackup_WeekDay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_WeekDay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user hour, 0 when unset.
	/// </summary>
	public static int AutoBackup_WeekHour
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_WeekHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 0;
			}
			else
			{
				int value = int.Parse(CSetting.GetValue("AutoBackup_WeekHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_WeekHour", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user minute, 0 when unset.
	/// </summary>
	public static int AutoBackup_WeekMinute
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_WeekMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 0;
			}
			else
			{
				int value = int.Parse(CSetting.GetValue("AutoBackup_WeekMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_WeekMinute", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset.
	/// </summary>
	public static bool AutoBackup_MoveBackup
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_MoveBackup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(CSetting.GetValue("AutoBackup_MoveBackup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_MoveBackup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// ShouldBackup returns false while this is empty, whatever the schedule flags say.
	/// </summary>
	public static string AutoBackup_OutputPath
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_OutputPath", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return "";
			}
			else
			{
				return CSetting.GetValue("AutoBackup_OutputPath", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_OutputPath", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// The setter passes value straight through instead of calling ToString, unlike most string
	/// setters here.
	/// </summary>
	public static string AutoBackup_DestinationDirectory
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_DestinationDirectory", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				
				return "";
			}
			else
				return CSetting.GetValue("AutoBackup_DestinationDirectory", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_DestinationDirectory", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset.
	/// </summary>
	public static bool AutoBackup_CompressBackup
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_CompressBackup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(CSetting.GetValue("AutoBackup_CompressBackup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				return value;
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("AutoBackup_CompressBackup", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user timestamp of the last backup, stored to the second.
	/// </summary>
	public static DateTime AutoBackup_LastBackupDate
	{
		get
		{
			if (string.IsNullOrEmpty(CSetting.GetValue("AutoBackup_LastBackupDate", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				// Ten years before now makes every schedule in ShouldBackup treat a backup as
				// overdue on first use.
				return DateTime.Now.AddYears(-10);
			}
			else
			{
				// Expects six colon-separated parts: year, month, day, hour, minute, second. Fewer
				// parts throw IndexOutOfRangeException, and out-of-range numbers throw from the
				// DateTime constructor.
				string[] arguments = CSetting.GetValue("AutoBackup_LastBackupDate", CustomEntities.g_Login.CurrentUser.LanvatiaUserID).Split(':');
				return new DateTime(int.Parse(arguments[0]), int.Parse(arguments[1]), int.Parse(arguments[2]), int.Parse(arguments[3]), int.Parse(arguments[4]), int.Parse(arguments[5]));
            }
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				// Parts are written without zero padding, e.g. 9:5:0 for the time; the colon split
				// above does not depend on fixed widths.
				CSetting.SetValue("AutoBackup_LastBackupDate", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.Year + ":" + value.Month + ":" + value.Day + ":" + value.Hour + ":" + value.Minute + ":" + value.Second);
			}
		}
	}

	/// <summary>
	/// Decides from the stored settings whether an automatic backup is due now. Every setting it
	/// reads is a fresh table query, so one call issues many queries.
	/// </summary>
	public static bool ShouldBackup
	{
		get
		{
			// Both the switch and a non-empty output path are required; otherwise no schedule is
			// evaluated.
			if (AutoBackup_IsOn && AutoBackup_OutputPath != "")
			{
				DateTime dtLastBackup = AutoBackup_LastBackupDate;
				if (AutoBackup_IsOn)
				{
					// Compares only the calendar date of now and of the last backup, ignoring time
					// of day.
					bool bToday = DateTime.Now.Year == dtLastBackup.Year
						&& DateTime.Now.Month == dtLastBackup.Month
						&& DateTime.Now.Day == dtLastBackup.Day;

					// Only one schedule is applied, checked in the order daily, minutes, weekly. A
					// setting with both IsDaily and IsWeekly on behaves as daily.
					if (AutoBackup_IsDaily)
					{
						// Due once the date has changed and the last backup is not in the future.
						// Example: last backup yesterday at 23:59 and now today at 00:01 gives
						// bToday false, so the result is true.
						if (bToday == false && DateTime.Now >= dtLastBackup)
						{
							return true;
						}
						else
							return false;
					}
					else if(AutoBackup_IsMinutes)
					{
						// Example: MinuteMinutes is 30 and the last backup was at 10:00. At 10:31,
						// 31 minutes have elapsed, 31 > 30, so the backup is due; at 10:30 exactly
						// it is not.
						TimeSpan ts = DateTime.Now.Subtract(dtLastBackup);
						if (ts.TotalMinutes > AutoBackup_MinuteMinutes && DateTime.Now > dtLastBackup)
							return true;
						else
							return false;
					}
					else if(AutoBackup_IsWeekly)
					{
						// More than 24 hours must have passed, so a backup made on the chosen
						// weekday blocks another run that same day. Example: WeekDay "Monday" and
						// the last backup 25 hours ago gives true on a Monday.
						TimeSpan ts = DateTime.Now.Subtract(dtLastBackup);
						if (ts.TotalHours > 24 && DateTime.Now > dtLastBackup)
						{
							if (DateTime.Now.DayOfWeek.ToString() == AutoBackup_WeekDay)
							{
								return true;
							}               
						}
						// Reached on the weekly path when fewer than 24 hours have passed or today
						// is a different weekday.
						return false;
					}
				}
				// Reached when the switch is on but none of the three schedule flags is set.
				return false;
			}
			else
				return false;
		}
	}

	#region Leave/FTP

	/// <summary>
	/// A shared value stored encrypted through objEncrypt and returned decrypted; "" when unset.
	/// </summary>
	public static string Leave_FTPAddress
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Leave_FTPAddress")))
			{
				return "";
			}
			else
			{
				// Decryption runs only on non-empty stored text, so an unset value never reaches
				// DecreyptText.
				return objEncrypt.DecreyptText(GetValue("Leave_FTPAddress"));
			}
		}
		set
		{
			SetValue("Leave_FTPAddress", objEncrypt.EncrypText(value.ToString()));
		}
	}

	/// <summary>
	/// Shared and stored encrypted, like Leave_FTPAddress.
	/// </summary>
	public static string Leave_FTPUsername
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Leave_FTPUsername")))
			{
				return "";
			}
			else
			{
				return objEncrypt.DecreyptText(GetValue("Leave_FTPUsername"));
			}
		}
		set
		{
			SetValue("Leave_FTPUsername", objEncrypt.EncrypText(value.ToString()));
		}
	}

	/// <summary>
	/// Shared and stored encrypted, returned decrypted, "" when unset.
	/// </summary>
	public static string Leave_FTPPassword
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Leave_FTPPassword")))
			{
				return "";
			}
			else
			{
				return objEncrypt.DecreyptText(GetValue("Leave_FTPPassword"));
			}
		}
		set
		{
			SetValue("Leave_FTPPassword", objEncrypt.EncrypText(value.ToString()));
		}
	}

	/// <summary>
	/// Kept as a string, not parsed to an int, and stored encrypted like the other Leave_FTP
	/// values.
	/// </summary>
	public static string Leave_FTPPort
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Leave_FTPPort")))
			{
				return "";
			}
			else
			{
				return objEncrypt.DecreyptText(GetValue("Leave_FTPPort"));
			}
		}
		set
		{
			SetValue("Leave_FTPPort", objEncrypt.EncrypText(value.ToString()));
		}
	}

	#endregion

	#region Email

	/// <summary>
	/// A shared value stored encrypted through objEncrypt, the same instance the Leave_FTP
	/// properties use.
	/// </summary>
	public static string Email_ServerAddress
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Email_ServerAddress")))
			{
				return "";
			}
			else
			{
				return objEncrypt.DecreyptText(GetValue("Email_ServerAddress"));
			}
		}
		set
		{
			SetValue("Email_ServerAddress", objEncrypt.EncrypText(value.ToString()));
		}
	}

	/// <summary>
	/// Shared and stored encrypted, "" when unset.
	/// </summary>
	public static string Email_Username
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Email_Username")))
			{
				return "";
			}
			else
			{
				return objEncrypt.DecreyptText(GetValue("Email_Username"));
			}
		}
		set
		{
			SetValue("Email_Username", objEncrypt.EncrypText(value.ToString()));
		}
	}

	/// <summary>
	/// Shared and stored encrypted, "" when unset.
	/// </summary>
	public static string Email_Password
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Email_Password")))
			{
				return "";
			}
			else
			{
				return objEncrypt.DecreyptText(GetValue("Email_Password"));
			}
		}
		set
		{
			SetValue("Email_Password", objEncrypt.EncrypText(value.ToString()));
		}
	}

	/// <summary>
	/// Kept as an encrypted string rather than parsed to a number.
	/// </summary>
	public static string Email_Port
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Email_Port")))
			{
				return "";
			}
			else
			{
				return objEncrypt.DecreyptText(GetValue("Email_Port"));
			}
		}
		set
		{
			SetValue("Email_Port", objEncrypt.EncrypText(value.ToString()));
		}
	}

	#endregion

	#region  Display

	/// <summary>
	/// Stored under the key "timedisplay", which does not follow the property name. Per-user, false
	/// when unset or logged out.
	/// </summary>
	public static bool TimeDisplay_24Hours
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(CSetting.GetValue("timedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(CSetting.GetValue("timedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("timedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Stored under "date_one". A logged-in user with nothing stored gets "", while no user gets
	/// "yyyy", so the pattern default appears only when logged out.
	/// </summary>
	public static string DateDisplay_One
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(CSetting.GetValue("date_one", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return CSetting.GetValue("date_one", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
			{
				return "yyyy";
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("date_one", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}

	}
	/// <summary>
	/// Stored under "date_two". It returns "" for a logged-in user with nothing stored and "mm"
	/// when nobody is logged in.
	/// </summary>
	public static string DateDisplay_Two
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(CSetting.GetValue("date_two", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return CSetting.GetValue("date_two", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
			{
				return "mm";
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("date_two", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}

	}
	/// <summary>
	/// Stored under "date_three". It returns "" for a logged-in user with nothing stored and "dd"
	/// when nobody is logged in.
	/// </summary>
	public static string DateDisplay_Three
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(CSetting.GetValue("date_three", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return CSetting.GetValue("date_three", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
			{
				return "dd";
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("date_three", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}

	}
	/// <summary>
	/// Stored under "employeedisplay"; falls back to the text "Clock System Code" both when unset
	/// and when logged out.
	/// </summary>
	public static string EmployeeCodeDisplay
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(CSetting.GetValue("employeedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "Clock System Code";
				}
				else
				{
					return CSetting.GetValue("employeedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
				return "Clock System Code";
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("employeedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}
	}

	/// <summary>
	/// Per-user text, "" when unset or logged out.
	/// </summary>
	public static string EmployeeFilter
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(CSetting.GetValue("EmployeeFilter", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return CSetting.GetValue("EmployeeFilter", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
			{
				return "";
			}
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				CSetting.SetValue("EmployeeFilter", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool Shifts_DisplayDeleted
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Shifts_DisplayDeleted", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("Shifts_DisplayDeleted", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Shifts_DisplayDeleted", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool Groups_DisplayDeleted
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Groups_DisplayDeleted", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("Groups_DisplayDeleted", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}

			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Groups_DisplayDeleted", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user size, 300 when unset. The getter needs a logged-in user because it reads
	/// CurrentUser without a check.
	/// </summary>
	public static int Reports_CheckedComboBoxEdit_Height
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Reports_CheckedComboBoxEdit_Height", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 300;
			}
			else
			{
				return int.Parse(GetValue("Reports_CheckedComboBoxEdit_Height", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Reports_CheckedComboBoxEdit_Height", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user size, 332 when unset; the getter likewise needs a logged-in user.
	/// </summary>
	public static int Reports_CheckedComboBoxEdit_Width
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Reports_CheckedComboBoxEdit_Width", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 332;
			}
			else
			{
				return int.Parse(GetValue("Reports_CheckedComboBoxEdit_Width", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Reports_CheckedComboBoxEdit_Width", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user ID, 0 when unset; the getter needs a logged-in user.
	/// </summary>
	public static int Reports_SelectedUserReportSetupID
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Reports_SelectedUserReportSetupID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 0;
			}
			else
			{
				return int.Parse(GetValue("Reports_SelectedUserReportSetupID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Reports_SelectedUserReportSetupID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user text kept as one string, "" when unset or logged out; no list parsing is done here.
	/// </summary>
	public static string Reports_SelectedDepartmentList
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Reports_SelectedDepartmentList", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return GetValue("Reports_SelectedDepartmentList", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
				return "";
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Reports_SelectedDepartmentList", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}
	}

	/// <summary>
	/// Per-user text, "" when unset or logged out.
	/// </summary>
	public static string Reports_SelectedEmployeeList
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Reports_SelectedEmployeeList", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return GetValue("Reports_SelectedEmployeeList", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
				return "";
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Reports_SelectedEmployeeList", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool Reports_OrderByCode
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Reports_OrderByCode", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("Reports_OrderByCode", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Reports_OrderByCode", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// A shared text line, not tied to a user; "" when unset. CompanyLine2 to CompanyLine4 follow
	/// the same rule.
	/// </summary>
	public static string CompanyLine1
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("CompanyLine1")))
			{
				return "";
			}
			else
			{
				return GetValue("CompanyLine1");
			}
		}
		set
		{
			SetValue("CompanyLine1", value.ToString());
		}
	}

	public static string CompanyLine2
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("CompanyLine2")))
			{
				return "";
			}
			else
			{
				return GetValue("CompanyLine2");
			}
		}
		set
		{
			SetValue("CompanyLine2", value.ToString());
		}
	}

	public static string CompanyLine3
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("CompanyLine3")))
			{
				return "";
			}
			else
			{
				return GetValue("CompanyLine3");
			}
		}
		set
		{
			SetValue("CompanyLine3", value.ToString());
		}
	}

	public static string CompanyLine4
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("CompanyLine4")))
			{
				return "";
			}
			else
			{
				return GetValue("CompanyLine4");
			}
		}
		set
		{
			SetValue("CompanyLine4", value.ToString());
		}
	}

	/// <summary>
	/// A shared string returned as stored; no decoding beyond ENCD.Decode in Value is done here.
	/// </summary>
	public static string CompanyLogo
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("CompanyLogo")))
			{
				return "";
			}
			else
			{
				return GetValue("CompanyLogo");
			}
		}
		set
		{
			SetValue("CompanyLogo", value.ToString());
		}
	}

	/// <summary>
	/// A shared string, "" when unset.
	/// </summary>
	public static string UpdatedCompanyLogo
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("UpdatedCompanyLogo")))
			{
				return "";
			}
			else
			{
				return GetValue("UpdatedCompanyLogo");
			}
		}
		set
		{
			SetValue("UpdatedCompanyLogo", value.ToString());
		}
	}

	/// <summary>
	/// A shared string, "" when unset.
	/// </summary>
	public static string CompanyLogoFileName
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("CompanyLogoFileName")))
			{
				return "";
			}
			else
			{
				return GetValue("CompanyLogoFileName");
			}
		}
		set
		{
			SetValue("CompanyLogoFileName", value.ToString());
		}
	}

	#endregion

	#region  Employee Data Report
	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool EmployeeDataReport_StandardData
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("EmployeeDataReport_StandardData", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("EmployeeDataReport_StandardData", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("EmployeeDataReport_StandardData", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool EmployeeDataReport_NoEmployment
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("EmployeeDataReport_NoEmployment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("EmployeeDataReport_NoEmployment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("EmployeeDataReport_NoEmployment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool EmployeeDataReport_NoDepartment
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("EmployeeDataReport_NoDepartment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("EmployeeDataReport_NoDepartment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("EmployeeDataReport_NoDepartment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user ID, 0 when unset; the getter needs a logged-in user.
	/// </summary>
	public static int EmployeeDataReport_SelectedDepartmentID
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("EmployeeDataReport_SelectedDepartmentID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
			{
				return 0;
			}
			else
			{
				return int.Parse(GetValue("EmployeeDataReport_SelectedDepartmentID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
			}

		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("EmployeeDataReport_SelectedDepartmentID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Stored as display text, not a DateTime. A logged-in user with nothing stored gets "", while
	/// no user gets today's date formatted by Date.GetDateDisplay.
	/// </summary>
	public static string EmployeeDataReport_DateFrom
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("EmployeeDataReport_DateFrom", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return GetValue("EmployeeDataReport_DateFrom", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
				return Date.GetDateDisplay(DateTime.Now);
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("EmployeeDataReport_DateFrom", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}
	}

	/// <summary>
	/// Same rules as EmployeeDataReport_DateFrom: "" when unset for a user, today's date text when
	/// logged out.
	/// </summary>
	public static string EmployeeDataReport_DateTo
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("EmployeeDataReport_DateTo", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return "";
				}
				else
				{
					return GetValue("EmployeeDataReport_DateTo", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
				}
			}
			else
				return Date.GetDateDisplay(DateTime.Now);
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("EmployeeDataReport_DateTo", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value);
			}
		}
	}
	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool EmployeeDataReport_IncludeEmployment
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("EmployeeDataReport_IncludeEmployment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("EmployeeDataReport_IncludeEmployment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("EmployeeDataReport_IncludeEmployment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool EmployeeDataReport_IncludeDepartment
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("EmployeeDataReport_IncludeDepartment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("EmployeeDataReport_IncludeDepartment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("EmployeeDataReport_IncludeDepartment", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	#endregion

	#region Warnings

	/// <summary>
	/// A shared flag, false when unset.
	/// </summary>
	public static bool Warnings_IncludeAbsenteeism
	{
		get
		{
			if (string.IsNullOrEmpty(GetValue("Warnings_IncludeAbsenteeism")))
			{
				return false;
			}
			else
			{
				bool value = Boolean.Parse(GetValue("Warnings_IncludeAbsenteeism"));
				return value;
			}
		}
		set
		{
			SetValue("Warnings_IncludeAbsenteeism", value.ToString());
		}
	}

	#endregion

	#region Lateness Report

	/// <summary>
	/// Per-user flag that defaults to true, both when unset and when logged out.
	/// </summary>
	public static bool LatecomersReport_PrintPerDayPerPage
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("LatecomersReport_PrintPerDayPerPage", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return true;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("LatecomersReport_PrintPerDayPerPage", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return true;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("LatecomersReport_PrintPerDayPerPage", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool LatecomersReport_PrintCombined
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("LatecomersReport_PrintCombined", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("LatecomersReport_PrintCombined", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("LatecomersReport_PrintCombined", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}
	#endregion

	#region Calculate Time Entries

	/// <summary>
	/// Per-user count, 1 when unset or logged out. No lower or upper bound is applied to stored or
	/// assigned values.
	/// </summary>
	public static int CalculateTimeEntries_MultipleThreads
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("CalculateTimeEntries_MultipleThreads", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return 1;
				}
				else
				{
					return int.Parse(GetValue("CalculateTimeEntries_MultipleThreads", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
				}
			}
			else
				return 1;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("CalculateTimeEntries_MultipleThreads", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}


	/// <summary>
	/// Per-user flag, true when unset or logged out.
	/// </summary>
	public static bool CalculateTimeEntries_IncludeTimeEntryRuleCalculation
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("CalculateTimeEntries_IncludeTimeEntryRuleCalculation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return true;
				}
				else
				{
					bool value = bool.Parse(GetValue("CalculateTimeEntries_IncludeTimeEntryRuleCalculation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return true;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("CalculateTimeEntries_IncludeTimeEntryRuleCalculation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, true when unset or logged out.
	/// </summary>
	public static bool CalculateTimeEntries_IncludeExportRuleCalculation
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("CalculateTimeEntries_IncludeExportRuleCalculation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return true;
				}
				else
				{
					bool value = bool.Parse(GetValue("CalculateTimeEntries_IncludeExportRuleCalculation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return true;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("CalculateTimeEntries_IncludeExportRuleCalculation", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool CalculateTimeEntries_IncludeCalculationLog
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("CalculateTimeEntries_IncludeCalculationLog", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = bool.Parse(GetValue("CalculateTimeEntries_IncludeCalculationLog", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("CalculateTimeEntries_IncludeCalculationLog", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, false when unset or logged out.
	/// </summary>
	public static bool CalculateTimeEntries_ShowLogBrowser
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("CalculateTimeEntries_ShowLogBrowser", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return false;
				}
				else
				{
					bool value = Boolean.Parse(GetValue("CalculateTimeEntries_ShowLogBrowser", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return false;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("CalculateTimeEntries_ShowLogBrowser", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	#endregion
	#region Calculations

	/// <summary>
	/// Per-user number, 3 when unset or logged out; the meaning of each number is left to the
	/// callers.
	/// </summary>
	public static int Calculations_Type
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Calculations_Type", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return 3;
				}
				else
				{
					int value = int.Parse(GetValue("Calculations_Type", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return 3;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Calculations_Type", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, true when unset or logged out.
	/// </summary>
	public static bool Calculations_All
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Calculations_All", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return true;
				}
				else
				{
					bool value = bool.Parse(GetValue("Calculations_All", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return true;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Calculations_All", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user flag, true when unset or logged out.
	/// </summary>
	public static bool Calculations_DateAllTime
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Calculations_DateAllTime", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return true;
				}
				else
				{
					bool value = bool.Parse(GetValue("Calculations_DateAllTime", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return true;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Calculations_DateAllTime", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user ID, 0 when unset or logged out.
	/// </summary>
	public static int Calculations_ExportBatchID
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Calculations_ExportBatchID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return 0;
				}
				else
				{
					int value = int.Parse(GetValue("Calculations_ExportBatchID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return 0;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Calculations_ExportBatchID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	/// <summary>
	/// Per-user ID, 0 when unset or logged out.
	/// </summary>
	public static int Calculations_ExportBatchRunID
	{
		get
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				if (string.IsNullOrEmpty(GetValue("Calculations_ExportBatchRunID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
				{
					return 0;
				}
				else
				{
					int value = int.Parse(GetValue("Calculations_ExportBatchRunID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
					return value;
				}
			}
			else
				return 0;
		}
		set
		{
			if (CustomEntities.g_Login.CurrentUser != null)
			{
				SetValue("Calculations_ExportBatchRunID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, value.ToString());
			}
		}
	}

	#endregion

	#endregion

	/// <summary>
	/// Resets every persisted field except SettingID, so the object keeps pointing at the same row.
	/// Dates go to DateTime's default value.
	/// </summary>
	protected override void InitializeValues(){
		m_strSettingKey = "";
		m_strValue = "";
		m_intLanvatiaUserID = 0;
		m_dtLastDateModified = new DateTime();
		m_dtLastDateSynchronised = new DateTime();
		// The reset values count as changed, so they are written on the next save.
		FnValuesUpdated = true; 
		// ClearObjects comes last so the cached user is dropped after the owner ID is already 0;
		// the next LanvatiaUser read then builds an empty user.
		ClearObjects();
	}

	/// <summary>
	/// Leaves SettingID at 0, so saving the object inserts a new row and CanInsert assigns its ID.
	/// </summary>
	public CSetting(){}

	/// <summary>
	/// Loads an existing row by its ID.
	/// </summary>
	public CSetting(int intSettingID){
		m_intSettingID = intSettingID;
		// The ID must be set before Load, because QueryForLoad builds its WHERE clause from
		// SettingID.
		Load();
	}

	/// <summary>
	/// Assigns an ID only when none is set yet and allows the insert only when the ID ends up
	/// positive; an ID of 0 or below from GetNextAvailableID blocks it.
	/// </summary>
	protected override bool CanInsert() {
		if (SettingID == 0) 
			m_intSettingID = m_objAccess.GetNextAvailableID("tblSetting");
		return SettingID > 0;
	}

	/// <summary>
	/// Copies one row of the given table into the fields. Null cells become 0, "" or DateTime's
	/// default value.
	/// </summary>
	protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex){
		m_intSettingID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SettingID") ?? 0);
		m_strSettingKey = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SettingKey") ?? "");
		m_strValue = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Value") ?? "");
		// A shared row has NULL here and loads as 0, matching the UserID 0 convention used by
		// GetValue and SetValue.
		m_intLanvatiaUserID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
		m_dtLastDateModified = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
		m_dtLastDateSynchronised = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
	}

	/// <summary>
	/// Checks for the row by SettingID only; key and owner play no part.
	/// </summary>
	protected override string QueryForCheckExists(){
		return "SELECT [SettingID] FROM tblSetting WHERE ([SettingID] = " + SettingID + ")";
	}

	/// <summary>
	/// Selects every column for the row with this SettingID; LoadFromDataTable maps the result into
	/// the fields.
	/// </summary>
	protected override string QueryForLoad(){
		return "SELECT * FROM tblSetting WHERE ([SettingID] = " + SettingID + ")";
	}

	/// <summary>
	/// Writes all six columns, with key and value encoded through ENCD.Encode, the owner ID through
	/// GetForeignKeyString and both dates through GetValidDateTimeString. SettingID must already be
	/// set, which CanInsert ensures.
	/// </summary>
	protected override string QueryForInsert(){
		return "INSERT INTO tblSetting ([SettingID], [SettingKey], [Value], [LanvatiaUserID], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intSettingID + ", '" + ENCD.Encode(m_strSettingKey) + "', '" + ENCD.Encode(m_strValue) + "', " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
	}

	/// <summary>
	/// Rewrites every column except SettingID, using the same conversions as the insert.
	/// </summary>
	protected override string QueryForUpdate(){
		return "UPDATE tblSetting SET [SettingKey] = '" + ENCD.Encode(m_strSettingKey) + "', [Value] = '" + ENCD.Encode(m_strValue) + "', [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([SettingID] = " + SettingID + ")";
	}

	/// <summary>
	/// Removes only the row with this SettingID; the cached user is not touched.
	/// </summary>
	protected override string QueryForDelete(){
		return "DELETE FROM tblSetting WHERE ([SettingID] = " + SettingID + ")";
	}

}
}
