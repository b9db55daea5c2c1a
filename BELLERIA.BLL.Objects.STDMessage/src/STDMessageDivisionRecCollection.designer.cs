using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System.Linq;

namespace BELLERIA.BLL.Objects.STDMessage {

    public class STDMessageDivisionRecCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {


#region RowCollection Constructors

        private bool registered = false;


        public STDMessageDivisionRecCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow) {
            initRowCollection();
		}


        public STDMessageDivisionRecCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow) {
            initRowCollection();
		}


        public STDMessageDivisionRecCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow) {
            initRowCollection();
        }


        public STDMessageDivisionRecCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow){
            initRowCollection();
        }


		public STDMessageDivisionRecCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template) {
            initRowCollection();
		}


        public STDMessageDivisionRecCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template) {
            initRowCollection();
		}


        public STDMessageDivisionRecCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template) {
            initRowCollection();
        }


        public STDMessageDivisionRecCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template){
            initRowCollection();
        }


        /// <summary>
        /// метод, определяющий коллекцию строк
        /// </summary>
        private void initRowCollection() {
            registerRowCollection();
        }


        private void registerRowCollection() {
            if (registered) return;
            if (document is BELLERIA.BLL.Document.IObjectSubscriber) { ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this); }
            registered = true;
        }

        #endregion RowCollection Constructors


        #region Коллекция (пользовательские и кодогенерируемые методы)

        public override int Version {
            get {
                return 1;
            }
        }


        protected override string getTypeNameCaption() {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YPRh9Cw0YLQtdC70LggLSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjRjw==");
        }



        public override bool Remove(BELLERIA.BLL.Document.IRow row) {
            if (virtual_) return false;
            else

            if (document == null || document.ReadOnly == true) return false;
            else
            {
                return base.Remove(row);
            }


        }

        #endregion Коллекция (пользовательские и кодогенерируемые методы)


        #region NewRow


        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow() {
            return this.NewRow();
        }


        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID) {
            return this.NewRow(rowID);
        }


        public STDMessageDivisionRec NewRow() {

            if (isTemplate_) return null;

            return NewRow(System.Guid.NewGuid());
        }


        public STDMessageDivisionRec NewRow(System.Guid rowID) {

            if (isTemplate_) return null;

            if (virtual_) return null;

            if (document == null) return null;

            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly == true)
            {
                return null;
            }

            bool signalize = true;

            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                signalize = false;
            }

            STDMessageDivisionRec row = new STDMessageDivisionRec(this, this.ParentRow, rowID);

            if (signalize)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs e = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            row.IsNew = true;

            this.Add(row);

            if (signalize)
            {
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
                row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
            }

            return row;
        }

        #endregion NewRow


        #region GetTemplateRow

        public override BELLERIA.BLL.Document.IRow getTemplateRow {
            get {
                STDMessageDivisionRec result = new STDMessageDivisionRec(this, this.ParentRow, this.ParentTreeRow);
                return result;
            }
        }

        #endregion GetTemplateRow


        #region Индексаторы

        public new STDMessageDivisionRec this[Guid id] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDivisionRec)base[id];
            }
        }


        public STDMessageDivisionRec this[Guid id, bool unfiltered] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDivisionRec)base[id, unfiltered];
            }
        }


        public new STDMessageDivisionRec this[int index] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDivisionRec)base[index];
            }
        }


        public STDMessageDivisionRec this[int index, bool unfiltered] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDivisionRec)base[index, unfiltered];
            }
        }


        public new STDMessageDivisionRec this[string key] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDivisionRec)base[key];
            }
        }

        #endregion Индексаторы


        #region Параметры колекции Rows
		
		        
        public override bool AllowMultiRows {
            get {
                return true;
            }
        }

               
		
        public override bool AllowChildRows {
            get {
                return false;
            }
        }

        #endregion Параметры колекции Rows



		#region FreeRowsResources
		
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            return true;
        }

		#endregion FreeRowResources
		


		#region Отключаемый код
		
		public IQueryable<STDMessageDivisionRec> RowsQueryable {
		  get { return this.Rows.Cast<STDMessageDivisionRec>().AsQueryable<STDMessageDivisionRec>(); }
		}
		
		#endregion


    }  // end class STDMessageDivisionRecCollection
	

} // namespace 
