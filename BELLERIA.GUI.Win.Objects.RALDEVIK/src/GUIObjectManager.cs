/*
 * Builds the document and field controls for RALDEVIK objects. GetDocumentControl maps a mode
 * string to a mode-specific tab control and tags it with that mode, while an unknown mode gets the
 * generic tab with no mode set; GetDefaultDocumentControl gives the read-only tab. GetFieldControl
 * finds a row-control type in this assembly by composing its name from struct, piece and mode,
 * creates it through reflection and asks it for the named field's control. Every tab control
 * receives this manager in its constructor.
 */
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Specialized;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Класс GUIObjectManager объекта документа предназначен для
    /// построения динамического объекта
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            // A new collection is built on every read, so a caller that changes it does not affect
            // later reads; the five entries must match the cases in GetDocumentControl.
            get
            {
                StringCollection sc = new StringCollection();
                sc.Add("RO");
                sc.Add("FINISH");
                sc.Add("APPROVE");
                sc.Add("EDIT");
                sc.Add("ADMIN");
                return sc;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            // The match is case-sensitive, so "ro" or null goes to the generic tab.
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                    case "RO":
                        {
                            IDocumentControl result = new RALDEVIKObjectControlTab_RO(this);
                            result.Mode = "RO";
                            return result;
                        }
                    case "FINISH":
                        {
                            IDocumentControl result = new RALDEVIKObjectControlTab_FINISH(this);
                            result.Mode = "FINISH";
                            return result;
                        }
                    case "APPROVE":
                        {
                            IDocumentControl result = new RALDEVIKObjectControlTab_APPROVE(this);
                            result.Mode = "APPROVE";
                            return result;
                        }
                    case "EDIT":
                        {
                            IDocumentControl result = new RALDEVIKObjectControlTab_EDIT(this);
                            result.Mode = "EDIT";
                            return result;
                        }
                    case "ADMIN":
                        {
                            IDocumentControl result = new RALDEVIKObjectControlTab_ADMIN(this);
                            result.Mode = "ADMIN";
                            return result;
                        }
                }
            }
            else
            {
                return new RALDEVIKObjectControlTab(this);
            }

            // Reached only when a listed mode has no case below, so adding a mode to ModeList
            // without a case makes this return null.
            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            IDocumentControl result = new RALDEVIKObjectControlTab_RO(this);
            result.Mode = "RO";
            return result;
        }

        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;

            // Собираем полное имя класса строки коллекции
            string fullName = DocumentStructName + PieceName + "RowControl";
            // For example, struct "Order", piece "Items" and mode "EDIT" give
            // "OrderItemsRowControl_EDIT"; an empty or whitespace mode leaves
            // "OrderItemsRowControl".
            if(!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                fullName = fullName + "_" + DocumentTypeMode;
            }

            // Находим сборку, соответствующую объекту
            Assembly thisAssembl = this.GetType().Assembly;
            if (thisAssembl != null)
            {
                // Получаем все типы сборки
                Type[] types = thisAssembl.GetTypes();
                // Поиск строки с определенны именем справочника
                string realFullName = string.Empty;
                foreach (Type type in types)
                {
                    // Only the simple name is compared, so if several namespaces hold the same
                    // name the first type found wins.
                    if (type.Name == fullName)
                    {
                        realFullName = type.FullName;
                        break;
                    }
                }

                // Создаем экземпляр объекта строки коллекции
                if (!string.IsNullOrWhiteSpace(realFullName))
                {
                    // CreateInstance needs a public parameterless constructor, and the cast throws
                    // if the found type does not implement IRowControl.
                    IRowControl rc = (IRowControl)thisAssembl.CreateInstance(realFullName);

                    // Получим экземпляр контрола поля, если он есть на контроле строки
                    if (rc != null)
                    {
                        result = rc.GetFieldControl(FieldName);
                    }
                }
            }

            // Null when no row type matches the composed name or the row has no such field.
            return result;
        }

    }
}
