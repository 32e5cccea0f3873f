namespace PackageList
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// LINQ to SQL context of database MELSAREL_Automation. The parameterless constructor takes the
	/// connection string from the settings; callers may replace it before the first query.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="MELSAREL_Automation")]
	public partial class DataClasses1DataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public DataClasses1DataContext() : 
				base(global::PackageList.Properties.Settings.Default.MELSAREL_AutomationConnectionString, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Package_Form> Package_Forms
		{
			get
			{
				return this.GetTable<Package_Form>();
			}
		}
		
		public System.Data.Linq.Table<Package_Form_Plus> Package_Form_Plus
		{
			get
			{
				return this.GetTable<Package_Form_Plus>();
			}
		}
		
		public System.Data.Linq.Table<Package_Group> Package_Groups
		{
			get
			{
				return this.GetTable<Package_Group>();
			}
		}
	}
	
	/// <summary>
	/// Entity for dbo.Package_Form, with the columns that the package lists read. It tracks changes
	/// the same way as Package_Form_Plus.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Package_Form")]
	public class Package_Form : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _BitOrder;
		
		private System.Nullable<int> _ByteOrder;
		
		private System.Nullable<int> _GenBitOrder;
		
		private string _PackageCode;
		
		private string _ModuleName;
		
		private System.Nullable<bool> _IsCreditOrLifs;
		
		private System.Nullable<bool> _IsStandard;
		
		private System.Nullable<bool> _Enable;
		
		private System.Nullable<int> _PackageGroupID;
		
		private System.Nullable<int> _Credit;
		
		public Package_Form()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BitOrder", DbType="Int")]
		public System.Nullable<int> BitOrder
		{
			get
			{
				return this._BitOrder;
			}
			set
			{
				if ((this._BitOrder != value))
				{
					this.SendPropertyChanging();
					this._BitOrder = value;
					this.SendPropertyChanged("BitOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ByteOrder", DbType="Int")]
		public System.Nullable<int> ByteOrder
		{
			get
			{
				return this._ByteOrder;
			}
			set
			{
				if ((this._ByteOrder != value))
				{
					this.SendPropertyChanging();
					this._ByteOrder = value;
					this.SendPropertyChanged("ByteOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenBitOrder", DbType="Int")]
		public System.Nullable<int> GenBitOrder
		{
			get
			{
				return this._GenBitOrder;
			}
			set
			{
				if ((this._GenBitOrder != value))
				{
					this.SendPropertyChanging();
					this._GenBitOrder = value;
					this.SendPropertyChanged("GenBitOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageCode", DbType="VarChar(150)")]
		public string PackageCode
		{
			get
			{
				return this._PackageCode;
			}
			set
			{
				if ((this._PackageCode != value))
				{
					this.SendPropertyChanging();
					this._PackageCode = value;
					this.SendPropertyChanged("PackageCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModuleName", DbType="VarChar(50)")]
		public string ModuleName
		{
			get
			{
				return this._ModuleName;
			}
			set
			{
				if ((this._ModuleName != value))
				{
					this.SendPropertyChanging();
					this._ModuleName = value;
					this.SendPropertyChanged("ModuleName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCreditOrLifs", DbType="Bit")]
		public System.Nullable<bool> IsCreditOrLifs
		{
			get
			{
				return this._IsCreditOrLifs;
			}
			set
			{
				if ((this._IsCreditOrLifs != value))
				{
					this.SendPropertyChanging();
					this._IsCreditOrLifs = value;
					this.SendPropertyChanged("IsCreditOrLifs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsStandard", DbType="Bit")]
		public System.Nullable<bool> IsStandard
		{
			get
			{
				return this._IsStandard;
			}
			set
			{
				if ((this._IsStandard != value))
				{
					this.SendPropertyChanging();
					this._IsStandard = value;
					this.SendPropertyChanged("IsStandard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enable", DbType="Bit")]
		public System.Nullable<bool> Enable
		{
			get
			{
				return this._Enable;
			}
			set
			{
				if ((this._Enable != value))
				{
					this.SendPropertyChanging();
					this._Enable = value;
					this.SendPropertyChanged("Enable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageGroupID", DbType="Int")]
		public System.Nullable<int> PackageGroupID
		{
			get
			{
				return this._PackageGroupID;
			}
			set
			{
				if ((this._PackageGroupID != value))
				{
					this.SendPropertyChanging();
					this._PackageGroupID = value;
					this.SendPropertyChanged("PackageGroupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Credit", DbType="Int")]
		public System.Nullable<int> Credit
		{
			get
			{
				return this._Credit;
			}
			set
			{
				if ((this._Credit != value))
				{
					this.SendPropertyChanging();
					this._Credit = value;
					this.SendPropertyChanged("Credit");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for dbo.Package_Form_Plus. It implements both notification interfaces so the
	/// DataContext is told of each edit instead of comparing full copies of every loaded row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Package_Form_Plus")]
	public class Package_Form_Plus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty name is enough because change tracking only needs to
		/// know that some property is about to change, not which one. Listeners to PropertyChanging
		/// cannot tell properties apart.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PackageID;
		
		private System.Nullable<int> _PackageTypeID;
		
		private string _PackageName;
		
		private string _PackageCode;
		
		private string _Applications;
		
		private string _StartVersion;
		
		private System.Nullable<int> _UserID;
		
		private System.Nullable<int> _BitOrder;
		
		private System.Nullable<bool> _AppType;
		
		private System.Nullable<bool> _Enable;
		
		private string _Add1;
		
		private string _Add2;
		
		private string _Add3;
		
		private System.Nullable<System.DateTime> _RegisterDate;
		
		private System.Nullable<int> _Credit;
		
		private string _Description;
		
		private System.Nullable<bool> _IsStandard;
		
		private System.Nullable<int> _ByteOrder;
		
		private string _ModuleName;
		
		private System.Nullable<int> _GenBitOrder;
		
		private string _Experience;
		
		private System.Nullable<bool> _IsPublished;
		
		private System.Nullable<bool> _IsCreditConfirm;
		
		private string _DescriptionEng;
		
		private string _ExperienceEng;
		
		private string _Detail;
		
		private string _ColorState;
		
		private string _PackageNameEng;
		
		private string _CategoryName;
		
		private System.Nullable<System.DateTime> _PublishDate;
		
		private string _DetailEng;
		
		private System.Nullable<decimal> _PriceEuro;
		
		private System.Nullable<decimal> _PriceDollar;
		
		private System.Nullable<decimal> _PriceTL;
		
		private System.Nullable<int> _PackageOrjID;
		
		private string _Requirements;
		
		private System.Nullable<System.DateTime> _UpdateDate;
		
		private string _WhatisNew;
		
		private string _Comparison;
		
		private System.Nullable<int> _PackageGroupID;
		
		private System.Nullable<bool> _IsCreditOrLifs;
		
		private System.Nullable<bool> _IsStandardPr;
		
		private System.Nullable<bool> _IsNoSale;
		
		private string _SystemName;
		
		private string _ChipName;
		
		private string _CreditDetail;
		
		/// <summary>
		/// Every column starts as null, or as 0 for PackageID. A row inserted without setting
		/// fields stores NULL in all nullable columns.
		/// </summary>
		public Package_Form_Plus()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value and it is left out of the INSERT.
		/// AutoSync.OnInsert reads the new key back after SubmitChanges, so the value is 0 on a new
		/// object until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PackageID
		{
			get
			{
				return this._PackageID;
			}
			set
			{
				// Assigning the value already held does nothing: no events fire and the entity is
				// not marked changed. For nullable types null equals null, so setting null twice
				// is also a no-op.
				if ((this._PackageID != value))
				{
					// Raised before the field is overwritten so the change tracker can still read
					// the old value. Moving it after the assignment would lose the original that
					// the update is built from.
					this.SendPropertyChanging();
					this._PackageID = value;
					// The string must match the property name exactly. Renaming the property
					// without changing this string leaves listeners watching a name that is never
					// raised.
					this.SendPropertyChanged("PackageID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageTypeID", DbType="Int")]
		public System.Nullable<int> PackageTypeID
		{
			get
			{
				return this._PackageTypeID;
			}
			set
			{
				if ((this._PackageTypeID != value))
				{
					this.SendPropertyChanging();
					this._PackageTypeID = value;
					this.SendPropertyChanged("PackageTypeID");
				}
			}
		}
		
		/// <summary>
		/// The VarChar(150) length is not checked on the client; a longer name is only rejected by
		/// the database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageName", DbType="VarChar(150)")]
		public string PackageName
		{
			get
			{
				return this._PackageName;
			}
			set
			{
				if ((this._PackageName != value))
				{
					this.SendPropertyChanging();
					this._PackageName = value;
					this.SendPropertyChanged("PackageName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageCode", DbType="VarChar(150)")]
		public string PackageCode
		{
			get
			{
				return this._PackageCode;
			}
			set
			{
				if ((this._PackageCode != value))
				{
					this.SendPropertyChanging();
					this._PackageCode = value;
					this.SendPropertyChanged("PackageCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Applications", DbType="VarChar(MAX)")]
		public string Applications
		{
			get
			{
				return this._Applications;
			}
			set
			{
				if ((this._Applications != value))
				{
					this.SendPropertyChanging();
					this._Applications = value;
					this.SendPropertyChanged("Applications");
				}
			}
		}
		
		/// <summary>
		/// Only 12 characters fit; a longer version string fails at submit, not on assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartVersion", DbType="VarChar(12)")]
		public string StartVersion
		{
			get
			{
				return this._StartVersion;
			}
			set
			{
				if ((this._StartVersion != value))
				{
					this.SendPropertyChanging();
					this._StartVersion = value;
					this.SendPropertyChanged("StartVersion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int")]
		public System.Nullable<int> UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BitOrder", DbType="Int")]
		public System.Nullable<int> BitOrder
		{
			get
			{
				return this._BitOrder;
			}
			set
			{
				if ((this._BitOrder != value))
				{
					this.SendPropertyChanging();
					this._BitOrder = value;
					this.SendPropertyChanged("BitOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppType", DbType="Bit")]
		public System.Nullable<bool> AppType
		{
			get
			{
				return this._AppType;
			}
			set
			{
				if ((this._AppType != value))
				{
					this.SendPropertyChanging();
					this._AppType = value;
					this.SendPropertyChanged("AppType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enable", DbType="Bit")]
		public System.Nullable<bool> Enable
		{
			get
			{
				return this._Enable;
			}
			set
			{
				if ((this._Enable != value))
				{
					this.SendPropertyChanging();
					this._Enable = value;
					this.SendPropertyChanged("Enable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add1", DbType="VarChar(250)")]
		public string Add1
		{
			get
			{
				return this._Add1;
			}
			set
			{
				if ((this._Add1 != value))
				{
					this.SendPropertyChanging();
					this._Add1 = value;
					this.SendPropertyChanged("Add1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add2", DbType="VarChar(250)")]
		public string Add2
		{
			get
			{
				return this._Add2;
			}
			set
			{
				if ((this._Add2 != value))
				{
					this.SendPropertyChanging();
					this._Add2 = value;
					this.SendPropertyChanged("Add2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Add3", DbType="VarChar(250)")]
		public string Add3
		{
			get
			{
				return this._Add3;
			}
			set
			{
				if ((this._Add3 != value))
				{
					this.SendPropertyChanging();
					this._Add3 = value;
					this.SendPropertyChanged("Add3");
				}
			}
		}
		
		/// <summary>
		/// DateTime.MinValue is outside the SQL DateTime range and fails at submit. Leave the value
		/// null when there is no date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisterDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RegisterDate
		{
			get
			{
				return this._RegisterDate;
			}
			set
			{
				if ((this._RegisterDate != value))
				{
					this.SendPropertyChanging();
					this._RegisterDate = value;
					this.SendPropertyChanged("RegisterDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Credit", DbType="Int")]
		public System.Nullable<int> Credit
		{
			get
			{
				return this._Credit;
			}
			set
			{
				if ((this._Credit != value))
				{
					this.SendPropertyChanging();
					this._Credit = value;
					this.SendPropertyChanged("Credit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="VarChar(MAX)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsStandard", DbType="Bit")]
		public System.Nullable<bool> IsStandard
		{
			get
			{
				return this._IsStandard;
			}
			set
			{
				if ((this._IsStandard != value))
				{
					this.SendPropertyChanging();
					this._IsStandard = value;
					this.SendPropertyChanged("IsStandard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ByteOrder", DbType="Int")]
		public System.Nullable<int> ByteOrder
		{
			get
			{
				return this._ByteOrder;
			}
			set
			{
				if ((this._ByteOrder != value))
				{
					this.SendPropertyChanging();
					this._ByteOrder = value;
					this.SendPropertyChanged("ByteOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModuleName", DbType="VarChar(50)")]
		public string ModuleName
		{
			get
			{
				return this._ModuleName;
			}
			set
			{
				if ((this._ModuleName != value))
				{
					this.SendPropertyChanging();
					this._ModuleName = value;
					this.SendPropertyChanged("ModuleName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenBitOrder", DbType="Int")]
		public System.Nullable<int> GenBitOrder
		{
			get
			{
				return this._GenBitOrder;
			}
			set
			{
				if ((this._GenBitOrder != value))
				{
					this.SendPropertyChanging();
					this._GenBitOrder = value;
					this.SendPropertyChanged("GenBitOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Experience", DbType="VarChar(MAX)")]
		public string Experience
		{
			get
			{
				return this._Experience;
			}
			set
			{
				if ((this._Experience != value))
				{
					this.SendPropertyChanging();
					this._Experience = value;
					this.SendPropertyChanged("Experience");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPublished", DbType="Bit")]
		public System.Nullable<bool> IsPublished
		{
			get
			{
				return this._IsPublished;
			}
			set
			{
				if ((this._IsPublished != value))
				{
					this.SendPropertyChanging();
					this._IsPublished = value;
					this.SendPropertyChanged("IsPublished");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCreditConfirm", DbType="Bit")]
		public System.Nullable<bool> IsCreditConfirm
		{
			get
			{
				return this._IsCreditConfirm;
			}
			set
			{
				if ((this._IsCreditConfirm != value))
				{
					this.SendPropertyChanging();
					this._IsCreditConfirm = value;
					this.SendPropertyChanged("IsCreditConfirm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescriptionEng", DbType="VarChar(MAX)")]
		public string DescriptionEng
		{
			get
			{
				return this._DescriptionEng;
			}
			set
			{
				if ((this._DescriptionEng != value))
				{
					this.SendPropertyChanging();
					this._DescriptionEng = value;
					this.SendPropertyChanged("DescriptionEng");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExperienceEng", DbType="VarChar(MAX)")]
		public string ExperienceEng
		{
			get
			{
				return this._ExperienceEng;
			}
			set
			{
				if ((this._ExperienceEng != value))
				{
					this.SendPropertyChanging();
					this._ExperienceEng = value;
					this.SendPropertyChanged("ExperienceEng");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Detail", DbType="VarChar(MAX)")]
		public string Detail
		{
			get
			{
				return this._Detail;
			}
			set
			{
				if ((this._Detail != value))
				{
					this.SendPropertyChanging();
					this._Detail = value;
					this.SendPropertyChanged("Detail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorState", DbType="VarChar(20)")]
		public string ColorState
		{
			get
			{
				return this._ColorState;
			}
			set
			{
				if ((this._ColorState != value))
				{
					this.SendPropertyChanging();
					this._ColorState = value;
					this.SendPropertyChanged("ColorState");
				}
			}
		}
		
		/// <summary>
		/// Holds the same 150-character limit as PackageName, so a translated name must fit it too.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageNameEng", DbType="VarChar(150)")]
		public string PackageNameEng
		{
			get
			{
				return this._PackageNameEng;
			}
			set
			{
				if ((this._PackageNameEng != value))
				{
					this.SendPropertyChanging();
					this._PackageNameEng = value;
					this.SendPropertyChanged("PackageNameEng");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryName", DbType="VarChar(50)")]
		public string CategoryName
		{
			get
			{
				return this._CategoryName;
			}
			set
			{
				if ((this._CategoryName != value))
				{
					this.SendPropertyChanging();
					this._CategoryName = value;
					this.SendPropertyChanged("CategoryName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PublishDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PublishDate
		{
			get
			{
				return this._PublishDate;
			}
			set
			{
				if ((this._PublishDate != value))
				{
					this.SendPropertyChanging();
					this._PublishDate = value;
					this.SendPropertyChanged("PublishDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailEng", DbType="VarChar(MAX)")]
		public string DetailEng
		{
			get
			{
				return this._DetailEng;
			}
			set
			{
				if ((this._DetailEng != value))
				{
					this.SendPropertyChanging();
					this._DetailEng = value;
					this.SendPropertyChanged("DetailEng");
				}
			}
		}
		
		/// <summary>
		/// Decimal(8,2) holds at most six digits before the point and two after, so 999999.99 is
		/// the largest price. Digits past the second decimal are not kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceEuro", DbType="Decimal(8,2)")]
		public System.Nullable<decimal> PriceEuro
		{
			get
			{
				return this._PriceEuro;
			}
			set
			{
				if ((this._PriceEuro != value))
				{
					this.SendPropertyChanging();
					this._PriceEuro = value;
					this.SendPropertyChanged("PriceEuro");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(8,2) limit as PriceEuro; each currency is stored on its own and none is
		/// derived from another here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceDollar", DbType="Decimal(8,2)")]
		public System.Nullable<decimal> PriceDollar
		{
			get
			{
				return this._PriceDollar;
			}
			set
			{
				if ((this._PriceDollar != value))
				{
					this.SendPropertyChanging();
					this._PriceDollar = value;
					this.SendPropertyChanged("PriceDollar");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(8,2) limit as the other two prices.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceTL", DbType="Decimal(8,2)")]
		public System.Nullable<decimal> PriceTL
		{
			get
			{
				return this._PriceTL;
			}
			set
			{
				if ((this._PriceTL != value))
				{
					this.SendPropertyChanging();
					this._PriceTL = value;
					this.SendPropertyChanged("PriceTL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageOrjID", DbType="Int")]
		public System.Nullable<int> PackageOrjID
		{
			get
			{
				return this._PackageOrjID;
			}
			set
			{
				if ((this._PackageOrjID != value))
				{
					this.SendPropertyChanging();
					this._PackageOrjID = value;
					this.SendPropertyChanged("PackageOrjID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Requirements", DbType="VarChar(MAX)")]
		public string Requirements
		{
			get
			{
				return this._Requirements;
			}
			set
			{
				if ((this._Requirements != value))
				{
					this.SendPropertyChanging();
					this._Requirements = value;
					this.SendPropertyChanged("Requirements");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> UpdateDate
		{
			get
			{
				return this._UpdateDate;
			}
			set
			{
				if ((this._UpdateDate != value))
				{
					this.SendPropertyChanging();
					this._UpdateDate = value;
					this.SendPropertyChanged("UpdateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WhatisNew", DbType="VarChar(MAX)")]
		public string WhatisNew
		{
			get
			{
				return this._WhatisNew;
			}
			set
			{
				if ((this._WhatisNew != value))
				{
					this.SendPropertyChanging();
					this._WhatisNew = value;
					this.SendPropertyChanged("WhatisNew");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comparison", DbType="VarChar(MAX)")]
		public string Comparison
		{
			get
			{
				return this._Comparison;
			}
			set
			{
				if ((this._Comparison != value))
				{
					this.SendPropertyChanging();
					this._Comparison = value;
					this.SendPropertyChanged("Comparison");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageGroupID", DbType="Int")]
		public System.Nullable<int> PackageGroupID
		{
			get
			{
				return this._PackageGroupID;
			}
			set
			{
				if ((this._PackageGroupID != value))
				{
					this.SendPropertyChanging();
					this._PackageGroupID = value;
					this.SendPropertyChanged("PackageGroupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCreditOrLifs", DbType="Bit")]
		public System.Nullable<bool> IsCreditOrLifs
		{
			get
			{
				return this._IsCreditOrLifs;
			}
			set
			{
				if ((this._IsCreditOrLifs != value))
				{
					this.SendPropertyChanging();
					this._IsCreditOrLifs = value;
					this.SendPropertyChanged("IsCreditOrLifs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsStandardPr", DbType="Bit")]
		public System.Nullable<bool> IsStandardPr
		{
			get
			{
				return this._IsStandardPr;
			}
			set
			{
				if ((this._IsStandardPr != value))
				{
					this.SendPropertyChanging();
					this._IsStandardPr = value;
					this.SendPropertyChanged("IsStandardPr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsNoSale", DbType="Bit")]
		public System.Nullable<bool> IsNoSale
		{
			get
			{
				return this._IsNoSale;
			}
			set
			{
				if ((this._IsNoSale != value))
				{
					this.SendPropertyChanging();
					this._IsNoSale = value;
					this.SendPropertyChanged("IsNoSale");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SystemName", DbType="VarChar(MAX)")]
		public string SystemName
		{
			get
			{
				return this._SystemName;
			}
			set
			{
				if ((this._SystemName != value))
				{
					this.SendPropertyChanging();
					this._SystemName = value;
					this.SendPropertyChanged("SystemName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChipName", DbType="VarChar(50)")]
		public string ChipName
		{
			get
			{
				return this._ChipName;
			}
			set
			{
				if ((this._ChipName != value))
				{
					this.SendPropertyChanging();
					this._ChipName = value;
					this.SendPropertyChanged("ChipName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditDetail", DbType="VarChar(MAX)")]
		public string CreditDetail
		{
			get
			{
				return this._CreditDetail;
			}
			set
			{
				if ((this._CreditDetail != value))
				{
					this.SendPropertyChanging();
					this._CreditDetail = value;
					this.SendPropertyChanged("CreditDetail");
				}
			}
		}
		
		/// <summary>
		/// Raised once before each actual change, always with an empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised once after each actual change with the property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field store. An override runs ahead of the change, and skipping the
		/// base call stops change tracking from seeing it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber, for example when the object was created outside a DataContext,
			// nothing is raised and the edit is simply stored.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call because, unlike the changing event, this one carries
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Entity for dbo.Package_Group, a group with content and a price. It tracks changes the same
	/// way as Package_Form_Plus.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Package_Group")]
	public class Package_Group : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GroupID;
		
		private string _Modul;
		
		private string _GroupCode;
		
		private string _PackageContent;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<bool> _Enabled;
		
		/// <summary>
		/// Modul and GroupCode start as null and must be filled before the row can be saved.
		/// </summary>
		public Package_Group()
		{
		}
		
		/// <summary>
		/// Database-generated key read back after insert; it is 0 on an object that has not been
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int GroupID
		{
			get
			{
				return this._GroupID;
			}
			set
			{
				if ((this._GroupID != value))
				{
					this.SendPropertyChanging();
					this._GroupID = value;
					this.SendPropertyChanged("GroupID");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column. A new group has null here until assigned,
		/// and submitting it that way is rejected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Modul", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Modul
		{
			get
			{
				return this._Modul;
			}
			set
			{
				if ((this._Modul != value))
				{
					this.SendPropertyChanging();
					this._Modul = value;
					this.SendPropertyChanged("Modul");
				}
			}
		}
		
		/// <summary>
		/// Also NOT NULL, so it must be set before insert just like Modul.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupCode", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string GroupCode
		{
			get
			{
				return this._GroupCode;
			}
			set
			{
				if ((this._GroupCode != value))
				{
					this.SendPropertyChanging();
					this._GroupCode = value;
					this.SendPropertyChanged("GroupCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageContent", DbType="VarChar(MAX)")]
		public string PackageContent
		{
			get
			{
				return this._PackageContent;
			}
			set
			{
				if ((this._PackageContent != value))
				{
					this.SendPropertyChanging();
					this._PackageContent = value;
					this.SendPropertyChanged("PackageContent");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) allows up to 16 digits before the point, a much wider range than the
		/// Decimal(8,2) package prices.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enabled", DbType="Bit")]
		public System.Nullable<bool> Enabled
		{
			get
			{
				return this._Enabled;
			}
			set
			{
				if ((this._Enabled != value))
				{
					this.SendPropertyChanging();
					this._Enabled = value;
					this.SendPropertyChanged("Enabled");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same rule as in Package_Form_Plus: this must run before the field is changed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Plain listing record with no table mapping and no change notification. Editing it changes
	/// nothing in the database, and a bound view is not told of edits.
	/// </summary>
	public class Package
	{
		private int _BitOrderID;
		private int _ByteOrderID;
		private int _OrderID;
		private string _packageCode;
		private string _moduleName;
		private string _status;
		private string _enable;
		private string _groupName;
		private int _credit;
		private string _creditDetails;
		private string _applications;

		/// <summary>
		/// Plain int, so 0 is stored when no order is set; the mapped BitOrder is nullable.
		/// </summary>
		public int BitOrderID
		{
			get { return this._BitOrderID; }
			set { this._BitOrderID = value; }
		}

		/// <summary>
		/// Plain int default 0, like BitOrderID, while the mapped ByteOrder is nullable.
		/// </summary>
		public int ByteOrderID
		{
			get { return this._ByteOrderID; }
			set { this._ByteOrderID = value; }
		}
		public int OrderID
		{
			get { return this._OrderID; }
			set { this._OrderID = value; }
		}


		public string PackageCode
		{
			get { return this._packageCode; }
			set { this._packageCode = value; }
		}

		public string ModuleName
		{
			get { return this._moduleName; }
			set { this._moduleName = value; }
		}

		/// <summary>
		/// Free text; nothing in this class limits which status values appear.
		/// </summary>
		public string Status
		{
			get { return this._status; }
			set { this._status = value; }
		}

		/// <summary>
		/// A string here, while the mapped Enable is a nullable bool, so any conversion between
		/// them happens outside this class.
		/// </summary>
		public string Enable
		{
			get { return this._enable; }
			set { this._enable = value; }
		}

		public string GroupName
		{
			get { return this._groupName; }
			set { this._groupName = value; }
		}

		/// <summary>
		/// Unlike the nullable Credit on Package_Form_Plus, this is a plain int, so a missing
		/// credit cannot be told apart from 0.
		/// </summary>
		public int Credit
		{
			get { return this._credit; }
			set { this._credit = value; }
		}

		public string CreditDetails
		{
			get { return this._creditDetails; }
			set { this._creditDetails = value; }
		}

		/// <summary>
		/// Copied into this record, not linked to the mapped Applications column.
		/// </summary>
		public string Applications
		{
			get { return this._applications; }
			set { this._applications = value; }
		}
	}
}
