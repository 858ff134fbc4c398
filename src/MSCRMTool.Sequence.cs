using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.ServiceModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Discovery;
using System.Xml.Serialization;
using System.Data;

namespace PelsaLix
{
    public partial class MSCRMTool : Form
    {
         


        /// <summary>
        /// Works out the Sequence number for a new button on an embedded list (SubGrid) ribbon. For
        /// a built-in group it returns the highest Sequence already used there. For a custom group
        /// it returns that highest value plus up to two steps of 10. It returns 0 when the group
        /// matches neither case or nothing is found.
        /// </summary>
        private int calculatesubgridsequence(XmlDocument xmlDoc, string group)
        {
            int sequencevalue = 0;
            int[] sequencenumberarray = new int[20];
            int j = 0;
            int arraycounter = 0;
            // The entity's logical name is the first column of the row selected in comboBox1. It
            // is used to build the exact Location strings matched below, so comboBox1 must have a
            // DataRowView selected before this is called.
            string entitytype = ((System.Data.DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();


            // These names are the built-in groups of the SubGrid main tab. Buttons placed in them
            // sit under a Location ending in "<group>.Controls._children".
            if (group == "Management" || group == "Collaborate" || group == "ExportData" || group == "Workflow" || group == "Filters" || group == "Layout")
            {
                XmlNodeList nodes = xmlDoc.GetElementsByTagName("CustomAction");
                foreach (XmlNode node in nodes)
                {
                    XmlAttributeCollection nodeAttributes = node.Attributes;
                    foreach (XmlAttribute att in nodeAttributes)
                    {
                        // Only a full, case-sensitive match of the Location value counts. A
                        // CustomAction for another entity or another ribbon never adds to the
                        // array.
                        if (att.Name == "Location" && att.Value == "Mscrm.SubGrid." + entitytype + ".MainTab." + group + ".Controls._children")
                        {
                            XmlNodeList elements = node.ChildNodes;

                            foreach (XmlNode element in elements)
                            {
                                XmlNodeList elementsofelements = element.ChildNodes;
                                // j is overwritten for every element visited, so after the loops
                                // it holds the child count of the last element seen, not a running
                                // total.
                                j = elementsofelements.Count;
                                foreach (XmlNode elementWithAttributeSequence in elementsofelements)
                                {
                                    XmlAttributeCollection attributesOfelementsofelements = elementWithAttributeSequence.Attributes;
                                    foreach (XmlAttribute ele in attributesOfelementsofelements)
                                    {
                                        if (ele.Name == "Sequence" && ele.Value != null)
                                        {
                                            // Convert.ToInt32 throws FormatException on a
                                            // non-numeric Sequence, so a malformed ribbon XML
                                            // stops the calculation.
                                            sequencenumberarray[arraycounter] = Convert.ToInt32(ele.Value);
                                        }
                                    }
                                    // The slot index moves on for every child, even one with no
                                    // Sequence attribute. That slot then keeps 0, which cannot
                                    // raise the maximum of non-negative values. The array doubles
                                    // when full, so any number of children fits.
                                    arraycounter++;
                                    if (arraycounter == sequencenumberarray.Length)
                                    {
                                        Array.Resize(ref sequencenumberarray, arraycounter * 2);
                                    }
                                }
                            }

                        }

                    }
                }

                // The scan covers every slot filled above. With 10, 20 and 30 stored, the result
                // is 30. With nothing found, slot 0 is still 0 and 0 is returned.
                sequencevalue = sequencenumberarray[0];
                for (int i = 1; i < arraycounter; i++)
                {
                    if (sequencenumberarray[i] >= sequencevalue)
                    {

                        sequencevalue = sequencenumberarray[i];
                    }

                }
                return sequencevalue;
            }
            else
            {
                int buttonCount = 0;
                // Custom groups are recognised by this substring in their Id. Any other group name
                // falls through and 0 is returned.
                if (group.Contains("SubGridCustomGroup"))
                {
                    XmlNodeList nodes = xmlDoc.GetElementsByTagName("CustomAction");
                    foreach (XmlNode node in nodes)
                    {
                        XmlAttributeCollection nodeAttributes = node.Attributes;
                        foreach (XmlAttribute att in nodeAttributes)
                        {
                            // A custom group is itself a CustomAction at
                            // "MainTab.Groups._children". buttonCount counts every such action for
                            // the entity, not only the one whose Id matches the group.
                            if (att.Name == "Location" && att.Value == "Mscrm.SubGrid." + entitytype + ".MainTab.Groups._children")
                            {
                                XmlNodeList elements = node.ChildNodes;
                                buttonCount++;
                                foreach (XmlNode element in elements)
                                {
                                    XmlNodeList elementsofelements = element.ChildNodes;

                                    foreach (XmlNode elementwh in elementsofelements)
                                    {
                                        XmlAttributeCollection attributes = elementwh.Attributes;
                                        foreach (XmlAttribute ele in attributes)
                                        {
                                            // Only the group element whose Id equals the requested
                                            // group is searched for its buttons' Sequence values.
                                            if (ele.Name == "Id" && ele.Value == group)
                                            {
                                                XmlNodeList el = elementwh.ChildNodes;
                                                foreach (XmlNode elemet in el)
                                                {
                                                    XmlNodeList elementsofelements2 = elemet.ChildNodes;
                                                    j = elementsofelements2.Count;
                                                    foreach (XmlNode elementWithAttributeSequence in elementsofelements2)
                                                    {
                                                        XmlAttributeCollection attributesOfelementsofelements2 = elementWithAttributeSequence.Attributes;
                                                        foreach (XmlAttribute ele1 in attributesOfelementsofelements2)
                                                        {
                                                            if (ele1.Name == "Sequence" && ele1.Value != null)
                                                            {
                                                                sequencenumberarray[arraycounter] = Convert.ToInt32(ele1.Value);
                                                            }
                                                        }
                                                        arraycounter++;
                                                        if (arraycounter == sequencenumberarray.Length)
                                                        {
                                                            Array.Resize(ref sequencenumberarray, arraycounter * 2);
                                                        }
                                                    }
                                                }
                                            }



                                        }

                                    }

                                }

                            }

                        }
                    }

                    sequencevalue = sequencenumberarray[0];
                    for (int i = 1; i < j; i++)
                    {
                        if (sequencenumberarray[i] >= sequencevalue)
                        {

                            sequencevalue = sequencenumberarray[i];
                        }

                    }
                    // Worked example: highest Sequence 30, buttonCount 3 and j 2 gives 30 + 10 +
                    // 10 = 50. With one button and one custom group, the result stays 30.
                    if (buttonCount > 2)
                    {
                        sequencevalue = sequencevalue + 10;
                    }

                    // The extra 10 is added only once the group already has at least two children,
                    // so the new number lands past the existing ones.
                    if (j >= 2)
                    {
                        sequencevalue = sequencevalue + 10;
                    }
                }
                return sequencevalue;
            }
        }

        //calculategridsequence

        private int calculategridsequence(XmlDocument xmlDoc, string group)
        {
            int sequencevalue = 0;
            int[] sequencenumberarray = new int[20];
            int j = 0;
            int arraycounter = 0;
            string entitytype = ((System.Data.DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();


            // A group outside this list is treated as custom only if its name contains
            // "GridCustomGroup". Note that "SubGridCustomGroup" also contains that text.
            if (group == "Management" || group == "Collaborate" || group == "ExportData" || group == "Workflow")
            {
                XmlNodeList nodes = xmlDoc.GetElementsByTagName("CustomAction");
                foreach (XmlNode node in nodes)
                {
                    XmlAttributeCollection nodeAttributes = node.Attributes;
                    foreach (XmlAttribute att in nodeAttributes)
                    {
                        // The Location prefix "Mscrm.HomepageGrid." is what ties the match to the
                        // list view ribbon of the selected entity.
                        if (att.Name == "Location" && att.Value == "Mscrm.HomepageGrid." + entitytype + ".MainTab." + group + ".Controls._children")
                        {
                            XmlNodeList elements = node.ChildNodes;

                            foreach (XmlNode element in elements)
                            {
                                XmlNodeList elementsofelements = element.ChildNodes;
                                j = elementsofelements.Count;
                                foreach (XmlNode elementWithAttributeSequence in elementsofelements)
                                {
                                    XmlAttributeCollection attributesOfelementsofelements = elementWithAttributeSequence.Attributes;
                                    foreach (XmlAttribute ele in attributesOfelementsofelements)
                                    {
                                        if (ele.Name == "Sequence" && ele.Value != null)
                                        {
                                            sequencenumberarray[arraycounter] = Convert.ToInt32(ele.Value);
                                        }
                                    }
                                    arraycounter++;
                                    if (arraycounter == sequencenumberarray.Length)
                                    {
                                        Array.Resize(ref sequencenumberarray, arraycounter * 2);
                                    }
                                }
                            }

                        }

                    }
                }

                // The maximum is taken over every slot filled above, as in the SubGrid version. It
                // returns 0 when no matching action exists.
                sequencevalue = sequencenumberarray[0];
                for (int i = 1; i < arraycounter; i++)
                {
                    if (sequencenumberarray[i] >= sequencevalue)
                    {

                        sequencevalue = sequencenumberarray[i];
                    }

                }
                return sequencevalue;
            }
            else
            {
                int buttonCount = 0;
                if (group.Contains("GridCustomGroup"))
                {
                    XmlNodeList nodes = xmlDoc.GetElementsByTagName("CustomAction");
                    foreach (XmlNode node in nodes)
                    {
                        XmlAttributeCollection nodeAttributes = node.Attributes;
                        foreach (XmlAttribute att in nodeAttributes)
                        {
                            if (att.Name == "Location" && att.Value == "Mscrm.HomepageGrid." + entitytype + ".MainTab.Groups._children")
                            {
                                XmlNodeList elements = node.ChildNodes;
                                buttonCount++;
                                foreach (XmlNode element in elements)
                                {
                                    XmlNodeList elementsofelements = element.ChildNodes;

                                    foreach (XmlNode elementwh in elementsofelements)
                                    {
                                        XmlAttributeCollection attributes = elementwh.Attributes;
                                        foreach (XmlAttribute ele in attributes)
                                        {
                                            if (ele.Name == "Id" && ele.Value == group)
                                            {
                                                XmlNodeList el = elementwh.ChildNodes;
                                                foreach (XmlNode elemet in el)
                                                {
                                                    XmlNodeList elementsofelements2 = elemet.ChildNodes;
                                                    j = elementsofelements2.Count;
                                                    foreach (XmlNode elementWithAttributeSequence in elementsofelements2)
                                                    {
                                                        XmlAttributeCollection attributesOfelementsofelements2 = elementWithAttributeSequence.Attributes;
                                                        foreach (XmlAttribute ele1 in attributesOfelementsofelements2)
                                                        {
                                                            if (ele1.Name == "Sequence" && ele1.Value != null)
                                                            {
                                                                sequencenumberarray[arraycounter] = Convert.ToInt32(ele1.Value);
                                                            }
                                                        }
                                                        arraycounter++;
                                                        if (arraycounter == sequencenumberarray.Length)
                                                        {
                                                            Array.Resize(ref sequencenumberarray, arraycounter * 2);
                                                        }
                                                    }
                                                }
                                            }



                                        }

                                    }

                                }

                            }

                        }
                    }

                    sequencevalue = sequencenumberarray[0];
                    for (int i = 1; i < j; i++)
                    {
                        if (sequencenumberarray[i] >= sequencevalue)
                        {

                            sequencevalue = sequencenumberarray[i];
                        }

                    }
                    // Worked example: highest 40, three custom group actions and two children in
                    // the group gives 60.
                    if (buttonCount > 2)
                    {
                        sequencevalue = sequencevalue + 10;
                    }

                    if (j >= 2)
                    {
                        sequencevalue = sequencevalue + 10;
                    }
                }
                return sequencevalue;
            }
        }


        //calculate sequence
        private int calculatesequence(XmlDocument xmlDoc, string group)
        {
            int sequencevalue = 0;
            int[] sequencenumberarray = new int[20];
            int j = 0;
            int arraycounter = 0;
            string entitytype = ((System.Data.DataRowView)comboBox1.SelectedItem).Row.ItemArray[0].ToString();

            if (group == "Save" || group == "Collaborate" || group == "ExportData" || group == "Workflow")
            {
                XmlNodeList nodes = xmlDoc.GetElementsByTagName("CustomAction");
                foreach (XmlNode node in nodes)
                {
                    XmlAttributeCollection nodeAttributes = node.Attributes;
                    foreach (XmlAttribute att in nodeAttributes)
                    {
                        // The Location prefix "Mscrm.Form." limits the match to form ribbon
                        // actions of the selected entity.
                        if (att.Name == "Location" && att.Value == "Mscrm.Form." + entitytype + ".MainTab." + group + ".Controls._children")
                        {
                            XmlNodeList elements = node.ChildNodes;

                            foreach (XmlNode element in elements)
                            {
                                XmlNodeList elementsofelements = element.ChildNodes;
                                j = elementsofelements.Count;
                                foreach (XmlNode elementWithAttributeSequence in elementsofelements)
                                {
                                    XmlAttributeCollection attributesOfelementsofelements = elementWithAttributeSequence.Attributes;
                                    foreach (XmlAttribute ele in attributesOfelementsofelements)
                                    {
                                        if (ele.Name == "Sequence" && ele.Value != null)
                                        {
                                            sequencenumberarray[arraycounter]=  Convert.ToInt32(ele.Value);
                                        }
                                    }
                                    arraycounter++;
                                    if (arraycounter == sequencenumberarray.Length)
                                    {
                                        Array.Resize(ref sequencenumberarray, arraycounter * 2);
                                    }
                                }
                            }

                        }

                    }
                }

                    // The maximum is taken over every slot filled above. With Sequence values 5
                    // and 15, it returns 15.
                    sequencevalue = sequencenumberarray[0];
                    for (int i = 1; i < arraycounter; i++)
                    {
                        if (sequencenumberarray[i] >= sequencevalue)
                        {
                            
                                sequencevalue = sequencenumberarray[i];
                        }

                    }
            return sequencevalue;
            }
            else
            {
                int buttonCount = 0;
                // Form custom groups are recognised by the "FormCustomGroup" substring. Any other
                // name returns 0 unchanged.
                if (group.Contains("FormCustomGroup"))
                {
                    XmlNodeList nodes = xmlDoc.GetElementsByTagName("CustomAction");
                    foreach (XmlNode node in nodes)
                    {
                        XmlAttributeCollection nodeAttributes = node.Attributes;
                        foreach (XmlAttribute att in nodeAttributes)
                        {
                            // buttonCount counts each custom group action on the form's Groups
                            // location, whatever its Id.
                            if (att.Name == "Location" && att.Value == "Mscrm.Form." + entitytype + ".MainTab.Groups._children")
                            {
                                XmlNodeList elements = node.ChildNodes;
                                buttonCount++;
                                foreach (XmlNode element in elements)
                                {
                                    XmlNodeList elementsofelements = element.ChildNodes;

                                    foreach (XmlNode elementwh in elementsofelements)
                                    {
                                        XmlAttributeCollection attributes = elementwh.Attributes;
                                        foreach (XmlAttribute ele in attributes)
                                        {
                                            if (ele.Name == "Id" && ele.Value == group)
                                            {
                                                XmlNodeList el = elementwh.ChildNodes;
                                                foreach (XmlNode elemet in el)
                                                {
                                                    XmlNodeList elementsofelements2 = elemet.ChildNodes;
                                                    j = elementsofelements2.Count;
                                                    foreach (XmlNode elementWithAttributeSequence in elementsofelements2)
                                                    {
                                                        XmlAttributeCollection attributesOfelementsofelements2 = elementWithAttributeSequence.Attributes;
                                                        foreach (XmlAttribute ele1 in attributesOfelementsofelements2)
                                                        {
                                                            if (ele1.Name == "Sequence" && ele1.Value != null)
                                                            {
                                                                sequencenumberarray[arraycounter] = Convert.ToInt32(ele1.Value);
                                                            }
                                                        }
                                                        arraycounter++;
                                                        if (arraycounter == sequencenumberarray.Length)
                                                        {
                                                            Array.Resize(ref sequencenumberarray, arraycounter * 2);
                                                        }
                                                    }
                                                }
                                            }
                                            


                                        }

                                    }
                                    
                                }

                            }

                        }
                    }

                    sequencevalue = sequencenumberarray[0];
                    for (int i = 1; i < j; i++)
                    {
                        if (sequencenumberarray[i] >= sequencevalue)
                        {

                            sequencevalue = sequencenumberarray[i];
                        }

                    }
                    // Worked example: highest 20, buttonCount 3 and j 1 gives 30. Only the first
                    // step is added because j is below 2.
                    if (buttonCount > 2)
                    {
                        sequencevalue = sequencevalue + 10;
                    }

                    if (j >= 2)
                    {
                        sequencevalue = sequencevalue + 10;
                    }
                }
                return sequencevalue;
            }
        }

        /// <summary>
        /// Appends a new attribute to node. Append replaces an existing attribute with the same
        /// name instead of adding a duplicate.
        /// </summary>
        public void AddAttribute(XmlNode node, string attributeName, string attributeValue)
        {
            node.Attributes.Append(
                CreateAttribute(node, attributeName, attributeValue));
        }

        public XmlAttribute CreateAttribute(XmlNode node, string attrName, string attrValue)
        {
            // The attribute must come from the node's own document. An XmlNode that is itself an
            // XmlDocument has a null OwnerDocument.
            return CreateAttribute(node.OwnerDocument, attrName, attrValue);
        }

        /// <summary>
        /// Creates a detached attribute owned by xmlDocument. The caller must still append it to a
        /// node.
        /// </summary>
        public XmlAttribute CreateAttribute(XmlDocument xmlDocument, string attrName, string attrValue)
        {
            XmlAttribute attr = xmlDocument.CreateAttribute(attrName);
            attr.Value = attrValue;

            return attr;
        }





        /// <summary>
        /// A button needs a name and a chosen action type. "Url" also needs a URL, and "Script"
        /// needs both a function name and a web resource name. Any other action type, or an empty
        /// name, gives false.
        /// </summary>
        public bool checkValue()
        {
            if (txtBox_buttonname.Text != String.Empty && cBx_action.SelectedItem != null)
            {
                // The action is compared by its ToString text, so the combo box items must read
                // exactly "Url" or "Script".
                if (cBx_action.SelectedItem.ToString() == "Url" && txtBox_url.Text != String.Empty)
                {
                    return true;
                }
                if (cBx_action.SelectedItem.ToString() == "Script" && txtBox_functionname.Text != string.Empty && txtBox_resourcename.Text != string.Empty)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

    }






}
