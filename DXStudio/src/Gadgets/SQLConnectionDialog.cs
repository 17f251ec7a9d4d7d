namespace DXStudio.Gadgets
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Component that asks the user for a database connection string.
	/// </summary>
	[ToolboxItem(true)]
	public class SQLConnectionDialog : System.ComponentModel.Component
	{

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private string m_strConnectionString = "";
		/// <summary>
		/// Sets or gets the Connection string.
		/// </summary>
		[DefaultValue("")]
		public string ConnectionString
		{
			set { m_strConnectionString = value; }
			get	{ return m_strConnectionString; }
		}

		
		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public SQLConnectionDialog() 
		{
			
			InitializeComponent();
			
		}

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public SQLConnectionDialog(
			System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
					
			InitializeComponent(); 
		}

		/// <summary>
		/// Shows the form.
		/// </summary>
		/// <returns>A DialogResult</returns>
		public DialogResult ShowDialog()
		{
			SQLConnectionForm pg = new SQLConnectionForm();

			// Only a non-empty stored string is passed in to seed the form.
			if ( ( m_strConnectionString != String.Empty ) &&
				( m_strConnectionString != "" ) )
			{
				pg.ConnectionString = m_strConnectionString;
			}

			DialogResult result = pg.ShowDialog();
			if ( result == DialogResult.OK ) 
			{
				m_strConnectionString = pg.ConnectionString;
			}
			else 
			{
				// Cancelling discards the previous connection string, so callers must check the
				// result before reading ConnectionString.
				m_strConnectionString = "";
			}
			pg.Dispose();
									
			return result;
		}
	}
}
