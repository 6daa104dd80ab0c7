/*
 * Maps one row of tblAbsenteeismReason to an object: the id constructor loads it,
 * LoadFromDataTable fills the fields from a result row, and the QueryFor methods build the SQL to
 * check, load, insert, update and delete that row by id. Text fields hold the value as set or as
 * read, pass through ENCD.Encode on the way into SQL and through ENCD.Decode in the getters. Each
 * setter marks FnValuesUpdated, and the related absenteeism list is built on first use and dropped
 * by ClearObjects.
 */
using System;
using System.Diagnostics;

namespace IXLEVEX
{

	public class CAbsenteeismReason : CEntityBase
	{
		private CAbsenteeismList m_objAbsenteeisms;

		/// <summary>
		/// Built on first read as the absenteeisms filtered by this reason's id, then cached until
		/// ClearObjects or the setter replaces it; reading it before an id is set filters on id 0.
		/// </summary>
		public CAbsenteeismList Absenteeisms {
			get {
				if (m_objAbsenteeisms == null) {
					m_objAbsenteeisms = new CAbsenteeismList(CAbsenteeismList.FilterBy.AbsenteeismReason, AbsenteeismReasonid);
				}
				return m_objAbsenteeisms;
			}
			set {
				m_objAbsenteeisms = value;
			}
		}

		public override void ClearObjects()
		{
			m_objAbsenteeisms = null;
			base.ClearObjects();
		}

		#region " Enum "
		public enum Fields
		{
			None,
			AbsenteeismReasonid,
			Name,
			Description,
			IsDisabled
		}
		#endregion

		#region " Property "
		private int m_intAbsenteeismReasonid;
		public int AbsenteeismReasonid {
			[DebuggerNonUserCode()]
			get { return m_intAbsenteeismReasonid; }
		}

		private string m_strName;
		public string Name {
			[DebuggerNonUserCode()]
			get { return ENCD.Decode(m_strName); }
			[DebuggerNonUserCode()]
			set {
				m_strName = value;
				FnValuesUpdated = true;
			}
		}

		private string m_strDescription;
		public string Description {
			[DebuggerNonUserCode()]
			get { return ENCD.Decode(m_strDescription); }
			[DebuggerNonUserCode()]
			set {
				m_strDescription = value;
				FnValuesUpdated = true;
			}
		}

		private bool m_blnIsDisabled;
		public bool IsDisabled {
			[DebuggerNonUserCode()]
			get { return m_blnIsDisabled; }
			[DebuggerNonUserCode()]
			set {
				m_blnIsDisabled = value;
				FnValuesUpdated = true;
			}
		}
		#endregion


		#region " Constructor "
		public CAbsenteeismReason()
		{
		}

		/// <summary>
		/// The id is set before Load so the load query selects this row.
		/// </summary>
		public CAbsenteeismReason(int intAbsenteeismReasonid)
		{
			m_intAbsenteeismReasonid = intAbsenteeismReasonid;
			Load();
		}
		#endregion

		#region " Methods "
		protected override void InitializeValues()
		{
			m_strName = "";
			m_strDescription = "";
			m_blnIsDisabled = false;
			FnValuesUpdated = true;
			ClearObjects();
		}

		/// <summary>
		/// An id of 0 means none has been given, so the next free id of tblAbsenteeismReason is
		/// taken; insertion is allowed only if the id ends up positive.
		/// </summary>
		protected override bool CanInsert()
		{
			if (AbsenteeismReasonid == 0) {
				m_intAbsenteeismReasonid = m_objAccess.GetNextAvailableID("tblAbsenteeismReason");
			}
			return (AbsenteeismReasonid > 0);
		}


		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			// A null cell falls back to 0, an empty string or false.
			m_intAbsenteeismReasonid = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AbsenteeismReasonid") ?? 0);
			m_strName = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "";
			m_strDescription = (string)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "";
			m_blnIsDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDisabled") ?? false);
		}

		protected override string QueryForCheckExists()
		{
			return "SELECT [AbsenteeismReasonid] FROM tblAbsenteeismReason WHERE ([AbsenteeismReasonid] = " + AbsenteeismReasonid + ")";
		}

		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblAbsenteeismReason WHERE ([AbsenteeismReasonid] = " + AbsenteeismReasonid + ")";
		}

		protected override string QueryForInsert()
		{
			// The id comes from the field, so it is whatever CanInsert left there; text goes
			// through ENCD.Encode and the flag through CAccess.GetBooleanString.
			return "INSERT INTO tblAbsenteeismReason ([AbsenteeismReasonid], [Name], [Description], [IsDisabled]) " + "VALUES (" + m_intAbsenteeismReasonid + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strDescription) + "', " + CAccess.GetBooleanString(m_blnIsDisabled) + ")";
		}

		protected override string QueryForUpdate()
		{
			return "UPDATE tblAbsenteeismReason SET [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [IsDisabled] = " + CAccess.GetBooleanString(m_blnIsDisabled) + " WHERE ([AbsenteeismReasonid] = " + AbsenteeismReasonid + ")";
		}

		protected override string QueryForDelete()
		{
			return "DELETE FROM tblAbsenteeismReason WHERE ([AbsenteeismReasonid] = " + AbsenteeismReasonid + ")";
		}
		#endregion
	}
}
