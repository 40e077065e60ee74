/*
 * Maps one database table to an entity class through LINQ to SQL attributes and exposes it through
 * a DataContext that queries and tracks those rows. The parameterless context constructor takes
 * its connection string from an application settings singleton, while the other constructors
 * accept a string or an existing connection. Each entity setter raises PropertyChanging before
 * storing a differing value and PropertyChanged after it, so the context's change tracker can see
 * an edit as it happens. The DataMember orders fix the sequence of fields when an entity is
 * serialized as a data contract.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Jaltavia.DBModel {
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="teldaNix")]
	public class teldaNixDataContext : System.Data.Linq.DataContext {

		/// <summary>
		/// Shared by every context built through the first three constructors, so the attribute
		/// mapping is held in one static source rather than set up per instance.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		/// <summary>
		/// Reads the connection string from Settings.Default, so it comes from application
		/// configuration or the built-in default value.
		/// </summary>
		public teldaNixDataContext() :
				base(global::Jaltavia.DBModel.Properties.Settings.Default.teldaNixConnectionString, mappingSource) {
		}

		public teldaNixDataContext(string connection) :
				base(connection, mappingSource) {
		}

		public teldaNixDataContext(System.Data.IDbConnection connection) :
				base(connection, mappingSource) {
		}

		public teldaNixDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
				base(connection, mappingSource) {
		}

		public teldaNixDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
				base(connection, mappingSource) {
		}

		/// <summary>
		/// Each access returns the table bound to this context; queries and inserts made through it
		/// are tracked by this instance.
		/// </summary>
		public System.Data.Linq.Table<wfTemplate> wfTemplate {
			get {
				return this.GetTable<wfTemplate>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.wfTemplate")]
	[DataContract]
	public class wfTemplate : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared argument object with an empty property name, so PropertyChanging listeners
		/// are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _rowID;

		private string _templateID;

		private string _templateEdition;

		private string _xoml;

		private string _rules;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		public wfTemplate() {
			this.Initialize();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		[DataMember(Order=1)]
		public System.Guid rowID {
			get {
				return this._rowID;
			}
			set {
				// Assigning an equal value raises no events, so the entity is not marked as
				// modified; for the string properties != compares contents.
				if ((this._rowID != value)) {
					// Raised before the field is overwritten so a listener can still read the old
					// value.
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[DataMember(Order=2)]
		public string templateID {
			get {
				return this._templateID;
			}
			set {
				if ((this._templateID != value)) {
					this.SendPropertyChanging();
					this._templateID = value;
					this.SendPropertyChanged("templateID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateEdition", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[DataMember(Order=3)]
		public string templateEdition {
			get {
				return this._templateEdition;
			}
			set {
				if ((this._templateEdition != value)) {
					this.SendPropertyChanging();
					this._templateEdition = value;
					this.SendPropertyChanged("templateEdition");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xoml", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		[DataMember(Order=4)]
		public string xoml {
			get {
				return this._xoml;
			}
			set {
				if ((this._xoml != value)) {
					this.SendPropertyChanging();
					this._xoml = value;
					this.SendPropertyChanged("xoml");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rules", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		[DataMember(Order=5)]
		public string rules {
			get {
				return this._rules;
			}
			set {
				if ((this._rules != value)) {
					this.SendPropertyChanging();
					this._rules = value;
					this.SendPropertyChanged("rules");
				}
			}
		}

		protected virtual void SendPropertyChanging() {
			// With no subscribers the event is null, and the check skips raising it.
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void Initialize() {
		}

		/// <summary>
		/// Data contract deserialization does not run the constructor, so this hook runs Initialize
		/// in its place before the members are filled.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[OnDeserializing]
		public void OnDeserializing(StreamingContext context) {
			this.Initialize();
		}
	}
}
namespace Jaltavia.DBModel.Properties {
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
		
		/// <summary>
		/// Synchronized wraps the single instance so the whole application can share it across
		/// threads.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default {
			get {
				return defaultInstance;
			}
		}
		
		/// <summary>
		/// Application-scoped, so the value is read-only at run time and falls back to the default
		/// attribute value when the configuration has no entry.
		/// </summary>
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		[global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=teldaNix;Integrated Security=True")]
		public string teldaNixConnectionString {
			get {
				return ((string)(this["teldaNixConnectionString"]));
			}
		}
	}
}
#pragma warning restore 1591
