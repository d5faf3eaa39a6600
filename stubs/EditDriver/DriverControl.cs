// Stand-in of the editor's driver base-class library: the base of every driver page, with the
// data exchange between the page's controls and the editor's settings store.
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverControl : UserControl, IDriverControl
	{
		protected IDriverAPIs m_api;
		/// <summary>Each exchanged key with the controls that show it.</summary>
		protected Hashtable m_Tbl = new Hashtable();
		/// <summary>Each key's title, for the summary.</summary>
		protected Hashtable m_TitleTbl = new Hashtable();
		private readonly ArrayList exchangeOrder = new ArrayList();

		public event EventHandler Closed;

		public string Group { get; set; }

		public IDriverAPIs DriverAPIs
		{
			get { return m_api; }
			set { m_api = value; }
		}

		/// <summary>The child named name, at any depth; null when there is none.</summary>
		public Control ControlGet(string name)
		{
			Control[] found = Controls.Find(name, true);
			return found.Length > 0 ? found[0] : null;
		}

		public void ControlShow(string name, bool show)
		{
			ControlGet(name).Visible = show;
		}

		public void ControlEnable(string name, bool enable)
		{
			ControlGet(name).Enabled = enable;
		}

		/// <summary>Saves the controls to the store (true) or loads them from it (false); 0 on success.</summary>
		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		public uint UpdateData(bool bSave)
		{
			return DoDataExchange(bSave);
		}

		/// <summary>Loading checks the radio when the store holds code; saving stores code when it is checked.</summary>
		protected void DDX_Radio(bool bSave, string name, string key, string code)
		{
			RadioButton radio = (RadioButton)Exchanged(key, ControlGet(name));
			if (bSave)
			{
				if (radio.Checked)
					m_api[key] = code;
			}
			else if (code == m_api[key] as string)
				radio.Checked = true;
		}

		/// <summary>The items map by position to codes.</summary>
		protected void DDX_Combo(bool bSave, string name, string key, params string[] codes)
		{
			ComboBox combo = (ComboBox)Exchanged(key, ControlGet(name));
			if (bSave)
			{
				if (combo.SelectedIndex >= 0)
					m_api[key] = codes[combo.SelectedIndex];
				return;
			}
			int index = Array.IndexOf(codes, m_api[key] as string);
			if (index >= 0)
				combo.SelectedIndex = index;
		}

		/// <summary>Exchanges the control's text; a NumericUpDown's Value follows a loaded text.</summary>
		protected void DDX_Text(bool bSave, Control control, string key)
		{
			Exchanged(key, control);
			if (bSave)
			{
				m_api[key] = control.Text;
				return;
			}
			control.Text = m_api[key] as string;
			NumericUpDown upDown = control as NumericUpDown;
			decimal value;
			if (upDown != null && decimal.TryParse(upDown.Text, out value))
				upDown.Value = Math.Min(upDown.Maximum, Math.Max(upDown.Minimum, value));
		}

		private Control Exchanged(string key, Control control)
		{
			ArrayList controls = (ArrayList)m_Tbl[key];
			if (controls == null)
			{
				m_Tbl[key] = controls = new ArrayList();
				exchangeOrder.Add(key);
			}
			if (!controls.Contains(control))
				controls.Add(control);
			return control;
		}

		/// <summary>Puts the editor's default back under each key the page exchanges; true shows them at once.</summary>
		public void SetDefaultValue(bool bUpdate)
		{
			foreach (string key in exchangeOrder)
				((SettingsStore)m_api).Reset(key);
			if (bUpdate)
				UpdateData(false);
		}

		public void PerformClosed(object sender, EventArgs e)
		{
			if (Closed != null)
				Closed(sender, e);
		}

		/// <summary>Loads the page; one line per titled key: the title and what the page shows for it.</summary>
		public object GetSummary()
		{
			UpdateData(false);
			StringBuilder summary = new StringBuilder();
			foreach (string key in exchangeOrder)
			{
				if (!m_TitleTbl.ContainsKey(key))
					continue;
				foreach (Control control in (ArrayList)m_Tbl[key])
					if (!(control is RadioButton) || ((RadioButton)control).Checked)
						summary.AppendFormat("{0}: {1}", m_TitleTbl[key], control.Text).AppendLine();
			}
			return summary.ToString();
		}
	}
}
