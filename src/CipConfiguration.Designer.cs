using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Collections;
using System.Globalization;

namespace Torrimex.Cip {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("CipConfiguration")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class CipConfiguration : DataSet {

        private KeyMaskDataTable tableKeyMask;

        private KeyBeepDataTable tableKeyBeep;

        private BackLightDataTable tableBackLight;

        private TouchScreenDataTable tableTouchScreen;

        private KeypadBacklightDataTable tableKeypadBacklight;

        private SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public CipConfiguration() {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected CipConfiguration(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["KeyMask"] != null)) {
                    base.Tables.Add(new KeyMaskDataTable(ds.Tables["KeyMask"]));
                }
                if ((ds.Tables["KeyBeep"] != null)) {
                    base.Tables.Add(new KeyBeepDataTable(ds.Tables["KeyBeep"]));
                }
                if ((ds.Tables["BackLight"] != null)) {
                    base.Tables.Add(new BackLightDataTable(ds.Tables["BackLight"]));
                }
                if ((ds.Tables["TouchScreen"] != null)) {
                    base.Tables.Add(new TouchScreenDataTable(ds.Tables["TouchScreen"]));
                }
                if ((ds.Tables["KeypadBacklight"] != null)) {
                    base.Tables.Add(new KeypadBacklightDataTable(ds.Tables["KeypadBacklight"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public KeyMaskDataTable KeyMask {
            get {
                return this.tableKeyMask;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public KeyBeepDataTable KeyBeep {
            get {
                return this.tableKeyBeep;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BackLightDataTable BackLight {
            get {
                return this.tableBackLight;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TouchScreenDataTable TouchScreen {
            get {
                return this.tableTouchScreen;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public KeypadBacklightDataTable KeypadBacklight {
            get {
                return this.tableKeypadBacklight;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override DataSet Clone() {
            CipConfiguration cln = ((CipConfiguration)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void ReadXmlSerializable(XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["KeyMask"] != null)) {
                    base.Tables.Add(new KeyMaskDataTable(ds.Tables["KeyMask"]));
                }
                if ((ds.Tables["KeyBeep"] != null)) {
                    base.Tables.Add(new KeyBeepDataTable(ds.Tables["KeyBeep"]));
                }
                if ((ds.Tables["BackLight"] != null)) {
                    base.Tables.Add(new BackLightDataTable(ds.Tables["BackLight"]));
                }
                if ((ds.Tables["TouchScreen"] != null)) {
                    base.Tables.Add(new TouchScreenDataTable(ds.Tables["TouchScreen"]));
                }
                if ((ds.Tables["KeypadBacklight"] != null)) {
                    base.Tables.Add(new KeypadBacklightDataTable(ds.Tables["KeypadBacklight"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal void InitVars(bool initTable) {
            this.tableKeyMask = ((KeyMaskDataTable)(base.Tables["KeyMask"]));
            if ((initTable == true)) {
                if ((this.tableKeyMask != null)) {
                    this.tableKeyMask.InitVars();
                }
            }
            this.tableKeyBeep = ((KeyBeepDataTable)(base.Tables["KeyBeep"]));
            if ((initTable == true)) {
                if ((this.tableKeyBeep != null)) {
                    this.tableKeyBeep.InitVars();
                }
            }
            this.tableBackLight = ((BackLightDataTable)(base.Tables["BackLight"]));
            if ((initTable == true)) {
                if ((this.tableBackLight != null)) {
                    this.tableBackLight.InitVars();
                }
            }
            this.tableTouchScreen = ((TouchScreenDataTable)(base.Tables["TouchScreen"]));
            if ((initTable == true)) {
                if ((this.tableTouchScreen != null)) {
                    this.tableTouchScreen.InitVars();
                }
            }
            this.tableKeypadBacklight = ((KeypadBacklightDataTable)(base.Tables["KeypadBacklight"]));
            if ((initTable == true)) {
                if ((this.tableKeypadBacklight != null)) {
                    this.tableKeypadBacklight.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "CipConfiguration";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/CipConfiguration.xsd";
            this.Locale = new System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableKeyMask = new KeyMaskDataTable();
            base.Tables.Add(this.tableKeyMask);
            this.tableKeyBeep = new KeyBeepDataTable();
            base.Tables.Add(this.tableKeyBeep);
            this.tableBackLight = new BackLightDataTable();
            base.Tables.Add(this.tableBackLight);
            this.tableTouchScreen = new TouchScreenDataTable();
            base.Tables.Add(this.tableTouchScreen);
            this.tableKeypadBacklight = new KeypadBacklightDataTable();
            base.Tables.Add(this.tableKeypadBacklight);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeKeyMask() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeKeyBeep() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeBackLight() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeTouchScreen() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeKeypadBacklight() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        public delegate void KeyMaskRowChangeEventHandler(object sender, KeyMaskRowChangeEvent e);

        public delegate void KeyBeepRowChangeEventHandler(object sender, KeyBeepRowChangeEvent e);

        public delegate void BackLightRowChangeEventHandler(object sender, BackLightRowChangeEvent e);

        public delegate void TouchScreenRowChangeEventHandler(object sender, TouchScreenRowChangeEvent e);

        public delegate void KeypadBacklightRowChangeEventHandler(object sender, KeypadBacklightRowChangeEvent e);

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            CipConfiguration ds = new CipConfiguration();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeyMaskDataTable : DataTable, System.Collections.IEnumerable {

            private DataColumn columnColumn0;

            private DataColumn columnColumn1;

            private DataColumn columnColumn2;

            private DataColumn columnColumn3;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyMaskDataTable() {
                this.TableName = "KeyMask";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal KeyMaskDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected KeyMaskDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn Column0Column {
                get {
                    return this.columnColumn0;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn Column1Column {
                get {
                    return this.columnColumn1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn Column2Column {
                get {
                    return this.columnColumn2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn Column3Column {
                get {
                    return this.columnColumn3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyMaskRow this[int index] {
                get {
                    return ((KeyMaskRow)(this.Rows[index]));
                }
            }

            public event KeyMaskRowChangeEventHandler KeyMaskRowChanging;

            public event KeyMaskRowChangeEventHandler KeyMaskRowChanged;

            public event KeyMaskRowChangeEventHandler KeyMaskRowDeleting;

            public event KeyMaskRowChangeEventHandler KeyMaskRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddKeyMaskRow(KeyMaskRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyMaskRow AddKeyMaskRow(byte Column0, byte Column1, byte Column2, byte Column3) {
                KeyMaskRow rowKeyMaskRow = ((KeyMaskRow)(this.NewRow()));
                rowKeyMaskRow.ItemArray = new object[] {
                        Column0,
                        Column1,
                        Column2,
                        Column3};
                this.Rows.Add(rowKeyMaskRow);
                return rowKeyMaskRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override DataTable Clone() {
                KeyMaskDataTable cln = ((KeyMaskDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new KeyMaskDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnColumn0 = base.Columns["Column0"];
                this.columnColumn1 = base.Columns["Column1"];
                this.columnColumn2 = base.Columns["Column2"];
                this.columnColumn3 = base.Columns["Column3"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnColumn0 = new DataColumn("Column0", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn0);
                this.columnColumn1 = new DataColumn("Column1", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn1);
                this.columnColumn2 = new DataColumn("Column2", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn2);
                this.columnColumn3 = new DataColumn("Column3", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn3);
                this.columnColumn0.AllowDBNull = false;
                this.columnColumn1.AllowDBNull = false;
                this.columnColumn2.AllowDBNull = false;
                this.columnColumn3.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyMaskRow NewKeyMaskRow() {
                return ((KeyMaskRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new KeyMaskRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(KeyMaskRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.KeyMaskRowChanged != null)) {
                    this.KeyMaskRowChanged(this, new KeyMaskRowChangeEvent(((KeyMaskRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.KeyMaskRowChanging != null)) {
                    this.KeyMaskRowChanging(this, new KeyMaskRowChangeEvent(((KeyMaskRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.KeyMaskRowDeleted != null)) {
                    this.KeyMaskRowDeleted(this, new KeyMaskRowChangeEvent(((KeyMaskRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.KeyMaskRowDeleting != null)) {
                    this.KeyMaskRowDeleting(this, new KeyMaskRowChangeEvent(((KeyMaskRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveKeyMaskRow(KeyMaskRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                CipConfiguration ds = new CipConfiguration();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "KeyMaskDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeyBeepDataTable : DataTable, System.Collections.IEnumerable {

            private DataColumn columnNormalLength;

            private DataColumn columnNormalFrequency;

            private DataColumn columnErrorLength;

            private DataColumn columnErrorFrequency;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyBeepDataTable() {
                this.TableName = "KeyBeep";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal KeyBeepDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected KeyBeepDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn NormalLengthColumn {
                get {
                    return this.columnNormalLength;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn NormalFrequencyColumn {
                get {
                    return this.columnNormalFrequency;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn ErrorLengthColumn {
                get {
                    return this.columnErrorLength;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn ErrorFrequencyColumn {
                get {
                    return this.columnErrorFrequency;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyBeepRow this[int index] {
                get {
                    return ((KeyBeepRow)(this.Rows[index]));
                }
            }

            public event KeyBeepRowChangeEventHandler KeyBeepRowChanging;

            public event KeyBeepRowChangeEventHandler KeyBeepRowChanged;

            public event KeyBeepRowChangeEventHandler KeyBeepRowDeleting;

            public event KeyBeepRowChangeEventHandler KeyBeepRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddKeyBeepRow(KeyBeepRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyBeepRow AddKeyBeepRow(byte NormalLength, ushort NormalFrequency, byte ErrorLength, ushort ErrorFrequency) {
                KeyBeepRow rowKeyBeepRow = ((KeyBeepRow)(this.NewRow()));
                rowKeyBeepRow.ItemArray = new object[] {
                        NormalLength,
                        NormalFrequency,
                        ErrorLength,
                        ErrorFrequency};
                this.Rows.Add(rowKeyBeepRow);
                return rowKeyBeepRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override DataTable Clone() {
                KeyBeepDataTable cln = ((KeyBeepDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new KeyBeepDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnNormalLength = base.Columns["NormalLength"];
                this.columnNormalFrequency = base.Columns["NormalFrequency"];
                this.columnErrorLength = base.Columns["ErrorLength"];
                this.columnErrorFrequency = base.Columns["ErrorFrequency"];
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnNormalLength = new DataColumn("NormalLength", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNormalLength);
                this.columnNormalFrequency = new DataColumn("NormalFrequency", typeof(ushort), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNormalFrequency);
                this.columnErrorLength = new DataColumn("ErrorLength", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorLength);
                this.columnErrorFrequency = new DataColumn("ErrorFrequency", typeof(ushort), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorFrequency);
                this.columnNormalLength.AllowDBNull = false;
                this.columnNormalFrequency.AllowDBNull = false;
                this.columnErrorLength.AllowDBNull = false;
                this.columnErrorFrequency.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyBeepRow NewKeyBeepRow() {
                return ((KeyBeepRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new KeyBeepRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(KeyBeepRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.KeyBeepRowChanged != null)) {
                    this.KeyBeepRowChanged(this, new KeyBeepRowChangeEvent(((KeyBeepRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.KeyBeepRowChanging != null)) {
                    this.KeyBeepRowChanging(this, new KeyBeepRowChangeEvent(((KeyBeepRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.KeyBeepRowDeleted != null)) {
                    this.KeyBeepRowDeleted(this, new KeyBeepRowChangeEvent(((KeyBeepRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.KeyBeepRowDeleting != null)) {
                    this.KeyBeepRowDeleting(this, new KeyBeepRowChangeEvent(((KeyBeepRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveKeyBeepRow(KeyBeepRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                CipConfiguration ds = new CipConfiguration();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "KeyBeepDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class BackLightDataTable : DataTable, System.Collections.IEnumerable {
            
            private DataColumn columnLevel;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public BackLightDataTable() {
                this.TableName = "BackLight";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal BackLightDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected BackLightDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn LevelColumn {
                get {
                    return this.columnLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public BackLightRow this[int index] {
                get {
                    return ((BackLightRow)(this.Rows[index]));
                }
            }
            
            public event BackLightRowChangeEventHandler BackLightRowChanging;
            
            public event BackLightRowChangeEventHandler BackLightRowChanged;
            
            public event BackLightRowChangeEventHandler BackLightRowDeleting;
            
            public event BackLightRowChangeEventHandler BackLightRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddBackLightRow(BackLightRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public BackLightRow AddBackLightRow(byte Level) {
                BackLightRow rowBackLightRow = ((BackLightRow)(this.NewRow()));
                rowBackLightRow.ItemArray = new object[] {
                        Level};
                this.Rows.Add(rowBackLightRow);
                return rowBackLightRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override DataTable Clone() {
                BackLightDataTable cln = ((BackLightDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new BackLightDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnLevel = base.Columns["Level"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnLevel = new DataColumn("Level", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevel);
                this.columnLevel.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public BackLightRow NewBackLightRow() {
                return ((BackLightRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BackLightRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(BackLightRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BackLightRowChanged != null)) {
                    this.BackLightRowChanged(this, new BackLightRowChangeEvent(((BackLightRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BackLightRowChanging != null)) {
                    this.BackLightRowChanging(this, new BackLightRowChangeEvent(((BackLightRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BackLightRowDeleted != null)) {
                    this.BackLightRowDeleted(this, new BackLightRowChangeEvent(((BackLightRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BackLightRowDeleting != null)) {
                    this.BackLightRowDeleting(this, new BackLightRowChangeEvent(((BackLightRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveBackLightRow(BackLightRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                CipConfiguration ds = new CipConfiguration();
                xs.Add(ds.GetSchemaSerializable());
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "BackLightDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TouchScreenDataTable : DataTable, System.Collections.IEnumerable {
            
            private DataColumn columnEnabled;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public TouchScreenDataTable() {
                this.TableName = "TouchScreen";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal TouchScreenDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected TouchScreenDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public TouchScreenRow this[int index] {
                get {
                    return ((TouchScreenRow)(this.Rows[index]));
                }
            }
            
            public event TouchScreenRowChangeEventHandler TouchScreenRowChanging;
            
            public event TouchScreenRowChangeEventHandler TouchScreenRowChanged;
            
            public event TouchScreenRowChangeEventHandler TouchScreenRowDeleting;
            
            public event TouchScreenRowChangeEventHandler TouchScreenRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddTouchScreenRow(TouchScreenRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public TouchScreenRow AddTouchScreenRow(bool Enabled) {
                TouchScreenRow rowTouchScreenRow = ((TouchScreenRow)(this.NewRow()));
                rowTouchScreenRow.ItemArray = new object[] {
                        Enabled};
                this.Rows.Add(rowTouchScreenRow);
                return rowTouchScreenRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override DataTable Clone() {
                TouchScreenDataTable cln = ((TouchScreenDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new TouchScreenDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnEnabled = base.Columns["Enabled"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnEnabled = new DataColumn("Enabled", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnEnabled.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((object)(true));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public TouchScreenRow NewTouchScreenRow() {
                return ((TouchScreenRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TouchScreenRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(TouchScreenRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TouchScreenRowChanged != null)) {
                    this.TouchScreenRowChanged(this, new TouchScreenRowChangeEvent(((TouchScreenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TouchScreenRowChanging != null)) {
                    this.TouchScreenRowChanging(this, new TouchScreenRowChangeEvent(((TouchScreenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TouchScreenRowDeleted != null)) {
                    this.TouchScreenRowDeleted(this, new TouchScreenRowChangeEvent(((TouchScreenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TouchScreenRowDeleting != null)) {
                    this.TouchScreenRowDeleting(this, new TouchScreenRowChangeEvent(((TouchScreenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveTouchScreenRow(TouchScreenRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                CipConfiguration ds = new CipConfiguration();
                xs.Add(ds.GetSchemaSerializable());
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TouchScreenDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeypadBacklightDataTable : DataTable, System.Collections.IEnumerable {
            
            private DataColumn columnLevel;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeypadBacklightDataTable() {
                this.TableName = "KeypadBacklight";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal KeypadBacklightDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected KeypadBacklightDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataColumn LevelColumn {
                get {
                    return this.columnLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeypadBacklightRow this[int index] {
                get {
                    return ((KeypadBacklightRow)(this.Rows[index]));
                }
            }
            
            public event KeypadBacklightRowChangeEventHandler KeypadBacklightRowChanging;
            
            public event KeypadBacklightRowChangeEventHandler KeypadBacklightRowChanged;
            
            public event KeypadBacklightRowChangeEventHandler KeypadBacklightRowDeleting;
            
            public event KeypadBacklightRowChangeEventHandler KeypadBacklightRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddKeypadBacklightRow(KeypadBacklightRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeypadBacklightRow AddKeypadBacklightRow(byte Level) {
                KeypadBacklightRow rowKeypadBacklightRow = ((KeypadBacklightRow)(this.NewRow()));
                rowKeypadBacklightRow.ItemArray = new object[] {
                        Level};
                this.Rows.Add(rowKeypadBacklightRow);
                return rowKeypadBacklightRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override DataTable Clone() {
                KeypadBacklightDataTable cln = ((KeypadBacklightDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new KeypadBacklightDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnLevel = base.Columns["Level"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnLevel = new DataColumn("Level", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevel);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeypadBacklightRow NewKeypadBacklightRow() {
                return ((KeypadBacklightRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new KeypadBacklightRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(KeypadBacklightRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.KeypadBacklightRowChanged != null)) {
                    this.KeypadBacklightRowChanged(this, new KeypadBacklightRowChangeEvent(((KeypadBacklightRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.KeypadBacklightRowChanging != null)) {
                    this.KeypadBacklightRowChanging(this, new KeypadBacklightRowChangeEvent(((KeypadBacklightRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.KeypadBacklightRowDeleted != null)) {
                    this.KeypadBacklightRowDeleted(this, new KeypadBacklightRowChangeEvent(((KeypadBacklightRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.KeypadBacklightRowDeleting != null)) {
                    this.KeypadBacklightRowDeleting(this, new KeypadBacklightRowChangeEvent(((KeypadBacklightRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveKeypadBacklightRow(KeypadBacklightRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                CipConfiguration ds = new CipConfiguration();
                xs.Add(ds.GetSchemaSerializable());
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "KeypadBacklightDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeyMaskRow : DataRow {
            
            private KeyMaskDataTable tableKeyMask;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal KeyMaskRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableKeyMask = ((KeyMaskDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Column0 {
                get {
                    return ((byte)(this[this.tableKeyMask.Column0Column]));
                }
                set {
                    this[this.tableKeyMask.Column0Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Column1 {
                get {
                    return ((byte)(this[this.tableKeyMask.Column1Column]));
                }
                set {
                    this[this.tableKeyMask.Column1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Column2 {
                get {
                    return ((byte)(this[this.tableKeyMask.Column2Column]));
                }
                set {
                    this[this.tableKeyMask.Column2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Column3 {
                get {
                    return ((byte)(this[this.tableKeyMask.Column3Column]));
                }
                set {
                    this[this.tableKeyMask.Column3Column] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeyBeepRow : DataRow {
            
            private KeyBeepDataTable tableKeyBeep;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal KeyBeepRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableKeyBeep = ((KeyBeepDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte NormalLength {
                get {
                    return ((byte)(this[this.tableKeyBeep.NormalLengthColumn]));
                }
                set {
                    this[this.tableKeyBeep.NormalLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ushort NormalFrequency {
                get {
                    return ((ushort)(this[this.tableKeyBeep.NormalFrequencyColumn]));
                }
                set {
                    this[this.tableKeyBeep.NormalFrequencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte ErrorLength {
                get {
                    return ((byte)(this[this.tableKeyBeep.ErrorLengthColumn]));
                }
                set {
                    this[this.tableKeyBeep.ErrorLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ushort ErrorFrequency {
                get {
                    return ((ushort)(this[this.tableKeyBeep.ErrorFrequencyColumn]));
                }
                set {
                    this[this.tableKeyBeep.ErrorFrequencyColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class BackLightRow : DataRow {
            
            private BackLightDataTable tableBackLight;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal BackLightRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableBackLight = ((BackLightDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Level {
                get {
                    return ((byte)(this[this.tableBackLight.LevelColumn]));
                }
                set {
                    this[this.tableBackLight.LevelColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TouchScreenRow : DataRow {
            
            private TouchScreenDataTable tableTouchScreen;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal TouchScreenRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableTouchScreen = ((TouchScreenDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Enabled {
                get {
                    return ((bool)(this[this.tableTouchScreen.EnabledColumn]));
                }
                set {
                    this[this.tableTouchScreen.EnabledColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeypadBacklightRow : DataRow {
            
            private KeypadBacklightDataTable tableKeypadBacklight;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal KeypadBacklightRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableKeypadBacklight = ((KeypadBacklightDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public byte Level {
                get {
                    try {
                        return ((byte)(this[this.tableKeypadBacklight.LevelColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Level\' in table \'KeypadBacklight\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKeypadBacklight.LevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsLevelNull() {
                return this.IsNull(this.tableKeypadBacklight.LevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetLevelNull() {
                this[this.tableKeypadBacklight.LevelColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeyMaskRowChangeEvent : EventArgs {
            
            private KeyMaskRow eventRow;
            
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyMaskRowChangeEvent(KeyMaskRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyMaskRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeyBeepRowChangeEvent : EventArgs {
            
            private KeyBeepRow eventRow;
            
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyBeepRowChangeEvent(KeyBeepRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeyBeepRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class BackLightRowChangeEvent : EventArgs {
            
            private BackLightRow eventRow;
            
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public BackLightRowChangeEvent(BackLightRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public BackLightRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TouchScreenRowChangeEvent : EventArgs {
            
            private TouchScreenRow eventRow;
            
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public TouchScreenRowChangeEvent(TouchScreenRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public TouchScreenRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KeypadBacklightRowChangeEvent : EventArgs {
            
            private KeypadBacklightRow eventRow;
            
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeypadBacklightRowChangeEvent(KeypadBacklightRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public KeypadBacklightRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
