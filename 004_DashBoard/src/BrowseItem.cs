/*
 * Builds the display row for one atom of a process element in a browse list, and pairs combo box
 * text with a value. A BrowseItem keeps the localized texts (name, area, description, type, atom
 * or reduction) beside the raw element, type, atom and reduction values they came from. The first
 * constructor labels the atom itself; the second labels a data reduction and, for table elements,
 * adds the atom index to the name.
 */
using System;
using AuditTrailLib;
using AuditTrail;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace DashBoard
{
  public class BrowseItem
  {
    public string objName;
    public string areaName;
    public string descr;
    public string type;
    public string atomRed;

    public IGSSOBJOAN oan;
    public ETYPE etype;
    public IGSS_ATOMIX atom;
    public DR dr;

    /// <summary>
    /// Atom form: the atom column names which atom of the element is meant, and dr keeps its
    /// default value.
    /// </summary>
    public BrowseItem(Config conf, Element e, IGSS_ATOMIX a)
    {
      objName = e.name;
      areaName = e.area;
      descr = e.description;

      type = etypeText(e.type);
      atomRed = atomText(e.type, a);

      oan = e.oan;
      etype = e.type;
      atom = a;
    }

    /// <summary>
    /// Reduction form: the atom column holds the reduction label, so items for the same atom differ
    /// only by dr.
    /// </summary>
    public BrowseItem(Config conf, Element e, IGSS_ATOMIX a, DR drm)
    {
      //objname is the element name (with the atom index for table atoms)
      areaName = e.area;
      descr = e.description;

      type = etypeText(e.type);
      atomRed = reductionText(drm);
      
      // For example, a table element named T1 with atom 3 gets objName "T1[3]"; other types keep
      // the plain name.
      if(e.type == ETYPE.MTAB)
        objName = String.Format("{0}[{1}]", e.name, ((int)a).ToString());
      else
        objName = e.name;

      oan = e.oan;
      etype = e.type;
      atom = a;
      dr = drm;

    }

    /// <summary>
    /// Maps the element type to its localized name; any type outside the five cases gives "???".
    /// </summary>
    private string etypeText(ETYPE etype)
    {
      switch (etype)
      {
        case ETYPE.MANA: return Properties.Resources.IDS_ETYPE_ANA;
        case ETYPE.MDIG: return Properties.Resources.IDS_ETYPE_DIG;
        case ETYPE.MSTR: return Properties.Resources.IDS_ETYPE_STR;
        case ETYPE.MTAB: return Properties.Resources.IDS_ETYPE_TAB;
        case ETYPE.MCNT: return Properties.Resources.IDS_ETYPE_CNT;
        default: return "???";
      }
    }

    /// <summary>
    /// An atom's meaning depends on the element type, so the atom is read as a number and matched
    /// per type: digital 0 to 4, analog 0 to 9, counter 0 to 3. An index outside its type's range
    /// breaks out and ends at "???".
    /// </summary>
    private string atomText(ETYPE etype, IGSS_ATOMIX at)
    {
      switch (etype)
      {
        case ETYPE.MDIG:
          switch ((int)at)
          {
            case 0: return Properties.Resources.ATIX_DIG_CMD;
            case 1: return Properties.Resources.ATIX_DIG_ST;
            case 2: return Properties.Resources.ATIX_DIG_ANAVAL;
            case 3: return Properties.Resources.ATIX_DIG_ALMIN;
            case 4: return Properties.Resources.ATIX_DIG_ALMOUT;
          }
          break;

        case ETYPE.MANA:
          switch ((int)at)
          {
            case 0: return Properties.Resources.ATIX_ANA_HAL;
            case 1: return Properties.Resources.ATIX_ANA_HLM;
            case 2: return Properties.Resources.ATIX_ANA_ACT;
            case 3: return Properties.Resources.ATIX_ANA_SETP;
            case 4: return Properties.Resources.ATIX_ANA_LLM;
            case 5: return Properties.Resources.ATIX_ANA_LAL;
            case 6: return Properties.Resources.ATIX_ANA_ALMIN;
            case 7: return Properties.Resources.ATIX_ANA_ALMOUT;
            case 8: return Properties.Resources.ATIX_ANA_HSCAL;
            case 9: return Properties.Resources.ATIX_ANA_LSCAL;
          }
          break;

        case ETYPE.MCNT:
          switch ((int)at)
          {
            case 0: return Properties.Resources.ATIX_CNT_DIGCMD;
            case 1: return Properties.Resources.ATIX_CNT_CNT;
            case 2: return Properties.Resources.ATIX_CNT_LIMIT;
            case 3: return Properties.Resources.ATIX_CNT_PRESET;
          }
          break;

        // Table atoms have no individual names; the atom is formatted into the table resource
        // text.
        case ETYPE.MTAB:
          return String.Format(Properties.Resources.ATIX_TAB_TABLE, at);

        case ETYPE.MSTR:
          return Properties.Resources.ATIX_STR_STRING;
      }

      return ("???");
    }

    /// <summary>
    /// Maps the reduction kind to its localized label; any other value gives "???".
    /// </summary>
    private static  string reductionText(DR dr)
    {
      switch(dr)
      {
        case DR.AVG:
          return Properties.Resources.IDS_DR_AVG;
        case DR.MIN:
          return Properties.Resources.IDS_DR_MIN;
        case DR.MAX:
          return Properties.Resources.IDS_DR_MAX;
        case DR.SUM:
          return Properties.Resources.IDS_DR_SUM;
        case DR.ACT:
          return Properties.Resources.IDS_DR_ACT;
        case DR.CHG:
          return Properties.Resources.IDS_DR_CHG;
        case DR.DIF:
          return Properties.Resources.IDS_DR_DIF;
      }
      return "???";
    }
  }

  /// <summary>
  /// Lets a combo box show Text while the caller reads Value back from the selected item.
  /// </summary>
  class comboItem
  {
    public string Text;
    public object Value;

    public comboItem(string text, object value)
    {
      Text = text;
      Value = value;
    }

    /// <summary>
    /// List controls display an item through ToString, so this is the text the user sees.
    /// </summary>
    public override string  ToString()
    {
      return Text;
    }
  }
}
