/*
 * Wraps a parsed form layout in light read/write views: GetCrmFormXml parses a form's stored XML,
 * and the root view walks down to tabs, sections, cells, controls and navigation items. Every view
 * holds a reference to its XElement, so SetAttributeValue on any view changes the shared document.
 * Each list property runs a fresh Descendants query and builds new wrapper objects on every
 * access. Its results therefore reflect the current XML, but the instances differ between calls.
 * Missing attributes read as an empty string throughout.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Helpers
{
    public class CrmFormXmlObject : BaseXMLElement
    {
        public CrmFormXmlObject(XElement FormDocument) : base(FormDocument)
        {
        }

        public List<CrmFormTabXmlObject> Tabs
        {
            // Searches the whole subtree, so tabs at any depth are returned in document order.
            get { return Element.Descendants("tab").Select(tab => new CrmFormTabXmlObject(tab)).ToList(); }
        }

        public List<string> Attributes
        {
            get
            {
                // Collects the bound field name of every control that has a datafieldname and
                // skips the rest. It drops duplicates and sorts with the default string comparer,
                // so controls bound to name, accountid and name give [accountid, name].
                return
                    Element.Descendants("control")
                        .Where(control => control.Attribute("datafieldname") != null)
                        .Select(control => control.Attribute("datafieldname").Value)
                        .Distinct()
                        .OrderBy(a => a)
                        .ToList();
            }
        }

        public List<CrmFormControlXmlObject> Controls
        {
            get
            {
                // Each control's direct parent element is wrapped as its cell. Results are ordered
                // by the id attribute, and controls without an id read as empty strings and sort
                // first.
                return
                    Element.Descendants("control")
                        .Select(control => new CrmFormControlXmlObject(control, new CrmFormCellXmlObject(control.Parent)))
                        .Distinct()
                        .OrderBy(a => a.Id)
                        .ToList();
            }
        }

        public List<CrmFormNavigationXmlObject> NavigationItems
        {
            get
            {
                return
                    Element.Descendants("NavBarByRelationshipItem")
                        .Select(navitem => new CrmFormNavigationXmlObject(navitem))
                        .Distinct()
                        .ToList();
            }
        }

        /// <summary>
        /// Parses the form's FormXml string and treats the document's first node as the root form
        /// element that all other views hang off.
        /// </summary>
        public static CrmFormXmlObject GetCrmFormXml(SystemForm form)
        {
            return new CrmFormXmlObject((XElement)XDocument.Parse(form.FormXml).FirstNode);
        }
    }

    public class CrmFormTabXmlObject : BaseLabelElement
    {
        public CrmFormTabXmlObject(XElement TabElement) : base(TabElement)
        {
        }

        public string
            Name
        {
            get { return GetAttributeValue("name"); }
        }

        public string
            Id
        {
            get { return GetAttributeValue("id"); }
        }

        public string
            IsUserDefined
        {
            get { return GetAttributeValue("IsUserDefined"); }
        }

        public List<CrmFormSectionXmlObject>
            Sections
        {
            get
            {
                // Uses Descendants rather than direct children, so every section anywhere under
                // this tab is included.
                return Element.Descendants("section").Select(section => new CrmFormSectionXmlObject(section)).ToList();
            }
        }
    }

    public class CrmFormSectionXmlObject : BaseLabelElement
    {
        public CrmFormSectionXmlObject(XElement SectionElement) : base(SectionElement)
        {
        }

        public string
            Name
        {
            get { return GetAttributeValue("name"); }
        }

        public string
            Id
        {
            get { return GetAttributeValue("id"); }
        }

        public List<
            CrmFormCellXmlObject>
            Cells
        {
            // Wraps every cell element under the section, including cells that hold no control.
            get { return Element.Descendants("cell").Select(cell => new CrmFormCellXmlObject(cell)).ToList(); }
        }

        public List<
            CrmFormControlXmlObject>
            Controls
        {
            get
            {
                // Pairs each control with its parent as cell, as the form-level Controls does, but
                // without sorting, so controls come back in document order.
                return
                    Element.Descendants("control")
                        .Select(control => new CrmFormControlXmlObject(control, new CrmFormCellXmlObject(control.Parent)))
                        .Distinct()
                        .ToList();
            }
        }
    }

    public class CrmFormCellXmlObject : BaseLabelElement
    {
        public CrmFormCellXmlObject(XElement CellElement) : base(CellElement)
        {
        }

        public CrmFormControlXmlObject
            Control
        {
            get
            {
                // Only the first control under the cell is returned, and a cell without one yields
                // null. The returned control points back to this same cell instance.
                var element = Element.Descendants("control").FirstOrDefault();
                return element != null
                    ? new CrmFormControlXmlObject(element, this)
                    : null;
            }
        }
    }

    public class CrmFormControlXmlObject : BaseXMLElement
    {
        public CrmFormControlXmlObject(XElement AttributeElement, CrmFormCellXmlObject Cell) : base(AttributeElement)
        {
            mCell = Cell;
        }

        private CrmFormCellXmlObject
            mCell;

        public CrmFormCellXmlObject
            Cell
        {
            get { return mCell; }
        }

        public string
            Id
        {
            get { return GetAttributeValue("id"); }
        }

        public string
            DataFieldName
        {
            get { return GetAttributeValue("datafieldname"); }
        }

        public string
            ClassId
        {
            // Strips braces and upper-cases the class id, so {abc-123} becomes ABC-123 and ids
            // written with or without braces compare equal.
            get { return GetAttributeValue("classid")?.Replace("}", "")?.Replace("{", "").ToUpperInvariant(); }
        }

        public string
            TargetEntityType
        {
            // Reads the text of the first TargetEntityType element nested under the control, or
            // null when the control has none.
            get { return Element.Descendants("TargetEntityType").FirstOrDefault()?.Value; }
        }
    }

    public class CrmFormNavigationXmlObject : BaseXMLElement
    {
        public CrmFormNavigationXmlObject(XElement Element) : base(Element)
        {
        }

        public string
            Id
        {
            // Navigation items use capitalised attribute names (Id, RelationshipName, Icon,
            // Sequence), unlike the lower-case names on tabs and controls.
            get { return GetAttributeValue("Id"); }
        }

        public string
            RelationshipName
        {
            get { return GetAttributeValue("RelationshipName"); }
        }

        public string
            Icon
        {
            get { return GetAttributeValue("Icon"); }
        }

        public string
            Sequence
        {
            // Returned as raw attribute text, so string ordering puts 10 before 9 unless the
            // caller parses it.
            get { return GetAttributeValue("Sequence"); }
        }
    }

    public class CRMFormLabelXmlObject : BaseXMLElement
    {
        public CRMFormLabelXmlObject(XElement LabelElement) : base(LabelElement)
        {
        }

        public string
            Description
        {
            get { return GetAttributeValue("description"); }
        }

        public string
            LanguageCode
        {
            // Returned as the raw languagecode attribute text, not parsed into a number.
            get { return GetAttributeValue("languagecode"); }
        }
    }

    public class CrmFormTitleXmlObject : BaseXMLElement
    {
        public CrmFormTitleXmlObject(XElement Element) : base(Element)
        {
        }

        public string
            Text
        {
            get { return GetAttributeValue("Text"); }
        }

        public string
            LanguageCode
        {
            // Titles keep their language in an LCID attribute, while labels use languagecode.
            get { return GetAttributeValue("LCID"); }
        }
    }

    public class BaseLabelElement : BaseXMLElement
    {
        public BaseLabelElement(XElement Element) : base(Element)
        {
        }

        public List<CRMFormLabelXmlObject> Labels
        {
            // Collects label elements at any depth, so a tab's Labels also include the labels of
            // its sections and cells.
            get { return Element.Descendants("label").Select(label => new CRMFormLabelXmlObject(label)).ToList(); }
        }
    }

    public class BaseTitleElement : BaseXMLElement
    {
        public BaseTitleElement(XElement Element) : base(Element)
        {
        }

        public List<CrmFormTitleXmlObject> Titles
        {
            // Performs the same deep search as Labels, but over Title elements.
            get { return Element.Descendants("Title").Select(title => new CrmFormTitleXmlObject(title)).ToList(); }
        }
    }

    public class BaseXMLElement
    {
        public BaseXMLElement(XElement Element)
        {
            _element = Element;
        }

        private XElement
            _element;

        public XElement
            Element
        {
            get { return _element; }
        }

        public string
            GetAttributeValue(string AttributeName)
        {
            // A missing attribute returns string.Empty rather than null, so callers cannot tell an
            // absent attribute from an empty one.
            if (_element.Attribute(AttributeName) != null)
                return _element.Attribute(AttributeName).Value;
            return string.Empty;
        }

        public void
            SetAttributeValue(string AttributeName, string Value)
        {
            // A null or empty Value removes an existing attribute, and any other Value overwrites
            // it. When the attribute is absent, only a non-empty Value adds it, so setting empty
            // on a missing attribute does nothing.
            if (_element.Attribute(AttributeName) != null)
                if (!string.IsNullOrEmpty(Value))
                    _element.Attribute(AttributeName).SetValue(Value);
                else
                    _element.Attribute(AttributeName).Remove();
            else
            {
                if (!string.IsNullOrEmpty(Value))
                    _element.Add(new XAttribute(
                        AttributeName,
                        Value));
            }
        }
    }
}
