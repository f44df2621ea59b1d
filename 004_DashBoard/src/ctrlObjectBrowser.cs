/*
 * Lists the configured process elements as browse entries for the data source of the selected tab,
 * keeps only those passing two pattern criteria, and sorts them by up to five column keys.
 * initialize builds the tabs and criterion combos and then the columns and rows; after that,
 * changes to the tab, criteria, pattern text, negation or atom checkbox rebuild m_items through
 * evalFilter. The list view draws rows on demand from m_items by index, so the row order, the
 * column layout and the row cells must agree. A double click hands the item to onItemSelected when
 * one is set; otherwise dragging a row starts drag-and-drop. Typed characters jump to the first
 * object whose name starts with the text typed so far.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using AuditTrailLib;
using AuditTrail;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace DashBoard
  {
  public partial class CtrlObjectBrowser : UserControl
    {
    /// <summary>
    /// Its Felms supply every element listed and every area name offered in the value combo.
    /// </summary>
    Config           m_conf;
    /// <summary>
    /// Stays true until initialize ends, so the tab selection set during setup does not rebuild
    /// columns or rows early.
    /// </summary>
    bool             m_init;
    /// <summary>
    /// Five sort keys with the highest priority first, read by bi_cmp. Together they always hold 1
    /// to 5 once each by absolute value, and start as 1..5, all ascending.
    /// </summary>
    int[]            m_sortOrder;
    bool             m_mouseDown;
    Point            m_PrevMouseLoc;
    /// <summary>
    /// Rows in display order; the list view, the selection handlers and the key search all index it
    /// directly.
    /// </summary>
    List<BrowseItem> m_items;
    dbglog           m_dbg;
    /// <summary>
    /// Prefix built from typed characters, emptied by timer1_Tick after a pause.
    /// </summary>
    string           m_keySearch;
    /// <summary>
    /// Ticks left before the prefix is cleared. At a 100 ms interval, 15 ticks is about 1.5
    /// seconds.
    /// </summary>
    int              m_keyTimeout;

    /// <summary>
    /// When set, a double click reports the item and dragging is turned off, so the control acts as
    /// a picker rather than a drag source.
    /// </summary>
    public ITEMSELECTED   onItemSelected;
    public SELECTINCHANGED onSelectionChanged;


    public CtrlObjectBrowser()
      {
      InitializeComponent();
      m_init      = true;
      m_items     = new List<BrowseItem>();
      m_mouseDown = false;
      m_keySearch = "";
      m_keyTimeout = 0;

      // Each 100 ms tick counts down m_keyTimeout for the key search.
      timer1.Interval = 100;
      timer1.Start();

      m_sortOrder = new int[ 5 ];
      for ( int i = 0; i < 5; i++ )
        m_sortOrder[ i ] = ( i + 1 );
      }


    /// <summary>
    /// Tabs are added only for the pane flags set, always in the order log, BCL, hour, day, month,
    /// online. Each tab's Tag holds its DATASOURCE, which dataSource reads back.
    /// </summary>
    public void initialize( Config conf, dbglog dbg, BROWSEPANE panes )
      {
      m_conf = conf;
      m_dbg  = dbg;

      tabControl1.TabPages.Clear();

      if ( (panes & BROWSEPANE.LOG) != 0 )
        this.addTabPage( Properties.Resources.IDS_DATASRC_LOG, DATASOURCE.LOG );

      if ( (panes & BROWSEPANE.BCL) != 0 )
        this.addTabPage( Properties.Resources.IDS_DATASRC_BCL, DATASOURCE.BCL );

      if ( (panes & BROWSEPANE.HOUR) != 0 )
        this.addTabPage( Properties.Resources.IDS_DATASRC_HOUR, DATASOURCE.HDM_HOUR );

      if ( (panes & BROWSEPANE.DAY) != 0 )
        this.addTabPage( Properties.Resources.IDS_DATASRC_DAY, DATASOURCE.HDM_DAY );

      if ( (panes & BROWSEPANE.MONTH) != 0 )
        this.addTabPage( Properties.Resources.IDS_DATASRC_MONTH, DATASOURCE.HDM_MONTH );

      if ((panes & BROWSEPANE.ONLINE) != 0)
        this.addTabPage( Properties.Resources.IDS_DATASRC_ONLINE, DATASOURCE.ONLINE );

      // m_init is still true here, so the tab change handler skips its rebuild and the single
      // build happens below.
      tabControl1.SelectedIndex = 0;
      fillCritTypeCombo( comboCrit1 );
      fillCritTypeCombo( comboCrit2 );
      checkSelAtom.Checked = true;

      setListColumns();
      evalFilter();
      m_init = false;
      }


    /// <summary>
    /// Returns null when no row or more than one row is selected.
    /// </summary>
    public BrowseItem selectedItem()
      {
      if ( listView1.SelectedIndices.Count == 1 )
        return (m_items[ listView1.SelectedIndices[ 0 ] ]);

      return (null);
      }


    public DATASOURCE dataSource
      {
      get { return (DATASOURCE) tabControl1.SelectedTab.Tag; }
      }


    /// <summary>
    /// The column order (object, description, optional atom or reduction, area, type) must match
    /// the cells built in listView1_RetrieveVirtualItem and the key mapping in
    /// listView1_ColumnClick. The third column is headed as atom for log and online sources and as
    /// reduction for the others.
    /// </summary>
    void setListColumns()
      {
      listView1.Columns.Clear();

      listView1.Columns.Add( Properties.Resources.IDS_BRHEAD_OBJECT, 120 );
      listView1.Columns.Add( Properties.Resources.IDS_BRHEAD_DESCR, 160 );
      if ( checkSelAtom.Checked )
        {
        if ( dataSource == DATASOURCE.LOG || dataSource == DATASOURCE.ONLINE )
          listView1.Columns.Add( Properties.Resources.IDS_BRHEAD_ATOM, 80 );
          else
          listView1.Columns.Add( Properties.Resources.IDS_BRHEAD_RED, 80 );
        }
      listView1.Columns.Add( Properties.Resources.IDS_BRHEAD_AREA, 70 );
      listView1.Columns.Add( Properties.Resources.IDS_BRHEAD_TYPE, 70 );
      }


    /// <summary>
    /// Sizes only the object column to its content.
    /// </summary>
    void setListColumnsAutoWidth()
      {
      listView1.Columns[ 0 ].AutoResize( ColumnHeaderAutoResizeStyle.ColumnContent );
      }


    /// <summary>
    /// Each entry pairs a label with the BROWSEFIELD that matchFilter and fillCritValueCombo read
    /// back through comboItem.Value. Index 0 (no limit) is selected at first.
    /// </summary>
    void fillCritTypeCombo( ComboBox cb )
      {
      cb.Items.Add( new comboItem( Properties.Resources.IDS_BRFILT_UNLIM, BROWSEFIELD.NONE ) );
      cb.Items.Add( new comboItem( Properties.Resources.IDS_BRHEAD_OBJECT + Properties.Resources.IDS_BRFILT_IS, BROWSEFIELD.OBJECT ) );
      cb.Items.Add( new comboItem( Properties.Resources.IDS_BRHEAD_DESCR + Properties.Resources.IDS_BRFILT_IS, BROWSEFIELD.DESCR ) );
      cb.Items.Add( new comboItem( Properties.Resources.IDS_BRHEAD_AREA + Properties.Resources.IDS_BRFILT_IS, BROWSEFIELD.AREA ) );
      cb.Items.Add( new comboItem( Properties.Resources.IDS_BRHEAD_TYPE + Properties.Resources.IDS_BRFILT_IS, BROWSEFIELD.TYPE ) );
      cb.Items.Add( new comboItem( Properties.Resources.IDS_BRHEAD_RED  + Properties.Resources.IDS_BRFILT_IS, BROWSEFIELD.REDUCTION ) );
      cb.SelectedIndex = 0;
      }


    /// <summary>
    /// Chooses the value combo's choices for the new criterion: no limit disables it, area and type
    /// get fixed lists, and object and description take free text. The text in it becomes the
    /// pattern used by matchFilter.
    /// </summary>
    void fillCritValueCombo( ComboBox cbCrit, ComboBox cbValue )
      {
      cbValue.Text = "";
      cbValue.Items.Clear();
      switch ( (BROWSEFIELD) ((comboItem) cbCrit.SelectedItem).Value )
        {
        case BROWSEFIELD.NONE: cbValue.Enabled = false; break;
        case BROWSEFIELD.AREA: fillAreaCombo( cbValue ); cbValue.Enabled = true; break;
        case BROWSEFIELD.REDUCTION: fillReductionCombo( cbValue ); cbValue.Enabled = true; break;
        case BROWSEFIELD.TYPE: fillTypeCombo( cbValue ); cbValue.Enabled = true; break;
        case BROWSEFIELD.OBJECT:
        case BROWSEFIELD.DESCR: cbValue.Enabled = true; break;
        }
      }


    void fillTypeCombo( ComboBox cb )
      {
      cb.Items.Add( Properties.Resources.IDS_ETYPE_ANA );
      cb.Items.Add( Properties.Resources.IDS_ETYPE_CNT );
      cb.Items.Add( Properties.Resources.IDS_ETYPE_DIG );
      cb.Items.Add( Properties.Resources.IDS_ETYPE_STR );
      cb.Items.Add( Properties.Resources.IDS_ETYPE_TAB );
      }


    void fillReductionCombo( ComboBox cb )
      {
      }


    /// <summary>
    /// Area names are the names of elements of type MARA.
    /// </summary>
    void fillAreaCombo( ComboBox cb )
      {
      foreach ( Element e in m_conf.Felms )
        {
        if ( e.type == ETYPE.MARA )
          cb.Items.Add( e.name );
        }
      }


    void addTabPage( string txt, DATASOURCE ds )
      {
      TabPage tp = new TabPage( txt );
      tp.Tag = ds;

      tabControl1.TabPages.Add( tp );
      }


    /// <summary>
    /// Rebuilds m_items from every M-type element. Other element types give no rows. When the atom
    /// checkbox is checked, each atom or reduction gets its own row; otherwise each element, or
    /// table row, gets one row.
    /// </summary>
    void evalFilter()
      {
      listView1.SuspendLayout();
      m_items.Clear();

      foreach ( Element e in m_conf.Felms )
        {
        switch ( e.type )
          {
          case ETYPE.MDIG:
          case ETYPE.MANA:
          case ETYPE.MCNT:
          case ETYPE.MTAB:
          case ETYPE.MSTR:
            switch ( dataSource )
              {
              // Online lists one row per defined atom whether or not the atom checkbox is checked.
              case DATASOURCE.ONLINE:
                for ( int i = 0; i < e.Atoms.Count; i++ )
                  {
                  IgssAtom a = e.Atoms[ i ];
                  if ( a.atomaccess.defined ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) a.atix ) );
                  }
                break;


              // Only elements with inlogm set appear. An unchecked atom box gives one row with
              // atom index -1.
              case DATASOURCE.LOG:
                if ( e.elmstate.inlogm != 0 )
                  {
                  if ( checkSelAtom.Checked )
                    {
                    for ( int i = 0; i < e.Atoms.Count; i++ )
                      {
                      IgssAtom a = e.Atoms[ i ];
                      if ( a.atomaccess.defined ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) a.atix ) );
                      }
                    }
                    else
                    addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) (-1) ) );
                  }
                break;

              // A table gets one pass per row (Len), and other elements get one pass. The row
              // index goes in as the atom index. Example: a table of Len 4 with average and
              // maximum enabled gives 8 rows when checked and 4 rows when unchecked.
              case DATASOURCE.BCL:
                for ( int i = 0; i < ((e.type == ETYPE.MTAB) ? ((Table) e).Len : 1); i++ )
                  {
                  if ( checkSelAtom.Checked )
                    {
                    if ( e.elmdrm.drm_act != 0 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.ACT ) );
                    if ( e.elmdrm.drm_avg != 0 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.AVG ) );
                    if ( e.elmdrm.drm_chg != 0 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.CHG ) );
                    if ( e.elmdrm.drm_dif != 0 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.DIF ) );
                    if ( e.elmdrm.drm_max != 0 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.MAX ) );
                    if ( e.elmdrm.drm_min != 0 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.MIN ) );
                    if ( e.elmdrm.drm_sum != 0 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.SUM ) );
                    }
                    else
                    {
                    if ( e.elmdrm.drm_act != 0 || e.elmdrm.drm_avg != 0 || e.elmdrm.drm_chg != 0 || e.elmdrm.drm_dif != 0 || e.elmdrm.drm_max != 0 || e.elmdrm.drm_min != 0 || e.elmdrm.drm_sum != 0 )
                      addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.UNKNOWN ) );
                    }
                  }
                break;

              // Same as BCL, except a reduction counts only when its drtr value is below 3.
              // Example: avg enabled with drtr_avg 2 and max enabled with drtr_max 3 gives only an
              // AVG row when checked, and one UNKNOWN row when unchecked.
              case DATASOURCE.HDM_HOUR:
              case DATASOURCE.HDM_DAY:
              case DATASOURCE.HDM_MONTH:
                for ( int i = 0; i < ((e.type == ETYPE.MTAB) ? ((Table) e).Len : 1); i++ )
                  {
                  if ( checkSelAtom.Checked )
                    {
                    if ( e.elmdrm.drm_act != 0 && e.elmdrm.drtr_act < 3 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.ACT ) );
                    if ( e.elmdrm.drm_avg != 0 && e.elmdrm.drtr_avg < 3 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.AVG ) );
                    if ( e.elmdrm.drm_chg != 0 && e.elmdrm.drtr_chg < 3 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.CHG ) );
                    if ( e.elmdrm.drm_dif != 0 && e.elmdrm.drtr_dif < 3 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.DIF ) );
                    if ( e.elmdrm.drm_max != 0 && e.elmdrm.drtr_max < 3 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.MAX ) );
                    if ( e.elmdrm.drm_min != 0 && e.elmdrm.drtr_min < 3 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.MIN ) );
                    if ( e.elmdrm.drm_sum != 0 && e.elmdrm.drtr_sum < 3 ) addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.SUM ) );
                    }
                    else
                    {
                    if ( e.elmdrm.drm_act != 0 && e.elmdrm.drtr_act < 3 || e.elmdrm.drm_avg != 0 && e.elmdrm.drtr_avg < 3 ||
                         e.elmdrm.drm_chg != 0 && e.elmdrm.drtr_chg < 3 || e.elmdrm.drm_dif != 0 && e.elmdrm.drtr_dif < 3 ||
                         e.elmdrm.drm_max != 0 && e.elmdrm.drtr_max < 3 || e.elmdrm.drm_min != 0 && e.elmdrm.drtr_min < 3 ||  
                         e.elmdrm.drm_min != 0 && e.elmdrm.drtr_min < 3 || e.elmdrm.drm_sum != 0 && e.elmdrm.drtr_sum < 3 )
                      addCheckFilter( new BrowseItem( m_conf, e, (IGSS_ATOMIX) i, DR.UNKNOWN ) );
                    }
                  }
                break;
              }
            break;
          }
        }

      // Sorting before setting VirtualListSize makes the list fetch its rows again in the current
      // key order.
      m_items.Sort(bi_cmp);
      listView1.VirtualListSize = m_items.Count;
      listView1.ResumeLayout();
      }


    /// <summary>
    /// An item is kept only when both criteria pass, each after its own negation.
    /// </summary>
    void addCheckFilter( BrowseItem bi )
      {
      if ( matchFilter( bi, comboCrit1, comboText1, checkNot1 ) && matchFilter( bi, comboCrit2, comboText2, checkNot2 ) )
        m_items.Add( bi );
      }


    /// <summary>
    /// The pattern comes precompiled from the value combo's Tag. A null pattern, from no text typed
    /// yet or an invalid pattern, passes every item.
    /// </summary>
    bool matchFilter( BrowseItem bi, ComboBox cbCrit, ComboBox cbVal, CheckBox cbNot )
      {
      bool ret = false;
      Regex re = (Regex) cbVal.Tag;
      switch ( (BROWSEFIELD) ((comboItem) cbCrit.SelectedItem).Value )
        {
        case BROWSEFIELD.NONE:
          ret = true; 
          break;

        case BROWSEFIELD.AREA:
          if ( re != null )
            ret = re.Match( bi.areaName ).Success;
            else
            ret = true;
          break;

        case BROWSEFIELD.DESCR:
          if ( re != null )
            ret = re.Match( bi.descr ).Success;
            else
            ret = true;
          break;

        case BROWSEFIELD.OBJECT:
          if ( re != null )
            ret = re.Match( bi.objName ).Success;
            else
            ret = true;
          break;

        case BROWSEFIELD.REDUCTION:
          if ( re != null )
            ret = re.Match( bi.atomRed ).Success;
            else
            ret = true;
          break;

        case BROWSEFIELD.TYPE:
          if ( re != null )
            ret = re.Match( bi.type ).Success;
            else
            ret = true;
          break;
        }
      // Negation is applied last, so with NOT checked and the criterion set to no limit, or no
      // usable pattern, every item is excluded.
      if ( cbNot.Checked ) ret = !ret;

      return (ret);
      }


    void tabControl1_SelectedIndexChanged( object sender, EventArgs e )
      {
      if ( !m_init )
        {
        setListColumns();
        evalFilter();
        }
      }


    void comboCrit1_SelectedIndexChanged( object sender, EventArgs e )
      {
      fillCritValueCombo( comboCrit1, comboText1 );
      }


    void comboCrit2_SelectedIndexChanged( object sender, EventArgs e )
      {
      fillCritValueCombo( comboCrit2, comboText2 );
      }


    /// <summary>
    /// Turns wildcard text into a regex: '?' becomes any one character and '*' any run. Text not
    /// starting with a wildcard is anchored at the start, and nothing anchors the end. Example:
    /// "PU*" gives "^PU.*" and matches "PUMP1", while "*PU" gives ".*PU" and matches PU anywhere.
    /// Other regex characters pass through unchanged.
    /// </summary>
    Regex buildRegEx( ComboBox cb )
      {
      string txt = cb.Text;
      if ( !txt.StartsWith( "*" ) && !txt.StartsWith( "?" ) ) txt = "^" + txt;
      txt = txt.Replace( '?', '.' );
      txt = txt.Replace( "*", ".*" ); 
      try
        {
        return ( new Regex( txt ) );
        }
      catch ( ArgumentException )
        {
        // An invalid pattern such as "(" yields null, which matchFilter treats as no restriction.
        return ( null );
        }
      }


    void comboText1_TextChanged( object sender, EventArgs e )
      {
      // The compiled pattern is cached in Tag so matchFilter does not rebuild it for every
      // element.
      comboText1.Tag = buildRegEx( comboText1 );
      evalFilter();
      }


    void comboText2_TextChanged( object sender, EventArgs e )
      {
      comboText2.Tag = buildRegEx( comboText2 );
      evalFilter();
      }


    void checkNot2_CheckedChanged( object sender, EventArgs e )
      {
      evalFilter();
      }


    void checkNot1_CheckedChanged( object sender, EventArgs e )
      {
      evalFilter();
      }


    /// <summary>
    /// The cells are built in the same order as the columns from setListColumns, and the atom or
    /// reduction cell is included only while its column is shown.
    /// </summary>
    void listView1_RetrieveVirtualItem( object sender, RetrieveVirtualItemEventArgs e )
      {
      ListViewItem lvi = new ListViewItem();
      lvi.Selected = false;
      try
        {
        BrowseItem bi = m_items[ e.ItemIndex ];

        lvi.Text = bi.objName;

        ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = bi.descr;
        lvi.SubItems.Add( lvsi );

        if ( checkSelAtom.Checked )
          {
          lvsi = new ListViewItem.ListViewSubItem();
          lvsi.Text = bi.atomRed;
          lvi.SubItems.Add( lvsi );
          }

        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = bi.areaName;
        lvi.SubItems.Add( lvsi );

        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = bi.type;
        lvi.SubItems.Add( lvsi );

        e.Item = lvi;
        }

      catch
        {
        lvi.Text = "";
        lvi.SubItems.Add( new ListViewItem.ListViewSubItem(lvi, "") );
        lvi.SubItems.Add( new ListViewItem.ListViewSubItem(lvi, "") );
        lvi.SubItems.Add( new ListViewItem.ListViewSubItem(lvi, "") );
        if ( checkSelAtom.Checked )
          lvi.SubItems.Add( new ListViewItem.ListViewSubItem(lvi, "") );
        }
      }


    void listView1_ColumnClick( object sender, ColumnClickEventArgs e )
      {
      // Up to five sort keys are kept, each a column index plus one (counting the atom column even
      // when hidden) that bi_cmp reads back as a BROWSEFIELD. The sign gives the direction.
      // Clicking the current first key only flips its sign.
      int key = e.Column + 1;
      // Example: with the atom column hidden, a click on the area column (index 2) gives key 4,
      // the same key as when all columns are shown.
      if ( !checkSelAtom.Checked && e.Column >= 2 ) key++;
      if ( key == Math.Abs( m_sortOrder[ 0 ] ) )
        m_sortOrder[ 0 ] = -m_sortOrder[ 0 ];
        else
        {
        // Example: order {1,2,3,4,5} and a click on key 4 gives {4,1,2,3,5}. Exactly one old entry
        // matches the key, so the five slots are filled exactly.
        int i    = 0;
        int[] newOrder = new int[ 5 ];
        newOrder[ i++ ] = key;
        for ( int j = 0; j < 5; j++ )
          {
          if ( Math.Abs( m_sortOrder[ j ] ) != key ) 
            newOrder[ i++ ] = m_sortOrder[ j ];
          }
        m_sortOrder = newOrder;
        }
      // Sorting reorders m_items in place, and Refresh makes the virtual list fetch its rows again
      // by index. The selected item stays selected at its new row.
      BrowseItem sel = selectedItem();
      m_items.Sort( bi_cmp );
      if ( sel != null )
        {
        // Finds the row the selected item moved to, so the selection follows it.
        int idx = m_items.IndexOf( sel );
        listView1.SelectedIndices.Clear();
        listView1.Items[ idx ].Selected = true;
        listView1.Items[ idx ].Focused  = true;
        listView1.EnsureVisible( idx );
        }
      listView1.Refresh();
      }


    /// <summary>
    /// Compares by each sort key in turn until one differs, and flips the result for a negative
    /// key. A null item on either side compares as equal.
    /// </summary>
    internal int bi_cmp( BrowseItem b1, BrowseItem b2 )
      {
      int ret = 0; 
      if ( b1 != null && b2 != null )
        {
        for ( int i = 0; i < 5 && ret == 0; i++ )
          {
          switch ( (BROWSEFIELD) Math.Abs( m_sortOrder[ i ] ) )
            {
            case BROWSEFIELD.AREA: ret = b1.areaName.CompareTo( b2.areaName ); break;
            case BROWSEFIELD.DESCR: ret = b1.descr.CompareTo( b2.descr ); break;
            case BROWSEFIELD.OBJECT: ret = b1.objName.CompareTo( b2.objName ); break;
            case BROWSEFIELD.REDUCTION: ret = b1.atomRed.CompareTo( b2.atomRed ); break;
            case BROWSEFIELD.TYPE: ret = b1.type.CompareTo( b2.type ); break;
            }

          if ( m_sortOrder[ i ] < 0 ) ret = -ret;
          }
        }

      return (ret);
      }


    void listView1_MouseDown( object sender, MouseEventArgs e )
      {
      m_PrevMouseLoc = e.Location;
      m_mouseDown = true;
      }


    void listView1_MouseUp( object sender, MouseEventArgs e )
      {
      m_PrevMouseLoc = e.Location;
      m_mouseDown = false;
      }


    /// <summary>
    /// A move of more than 2 pixels on either axis with the button held and one row selected counts
    /// as a drag.
    /// </summary>
    void listView1_MouseMove( object sender, MouseEventArgs e )
      {
      if ( m_mouseDown && listView1.SelectedIndices.Count == 1 )
        {
        if ( (Math.Abs( e.X - m_PrevMouseLoc.X ) > 2) || (Math.Abs( e.Y - m_PrevMouseLoc.Y ) > 2) )
          {
          if ( onItemSelected == null )
            {
            // The drag loop takes the button release, so MouseUp never clears the flag.
            m_mouseDown = false;
            dropObject( true );
            }
          }
        }
      }


    /// <summary>
    /// Uses the single selected row. When dragDrop is false, nothing is sent.
    /// </summary>
    void dropObject( bool dragDrop )
      {
      BrowseItem bi = m_items[ listView1.SelectedIndices[ 0 ] ];

      // The object goes out in the widgets' drag format with the Copy effect.
      if ( dragDrop )
        listView1.DoDragDrop( new DataObject( ClipFmt_ObjBrowse.format, new OBJBROWSE_DRAGHEAD( bi, dataSource ) ), DragDropEffects.Copy );
      }


    void checkSelAtom_CheckedChanged( object sender, EventArgs e )
      {
      setListColumns();
      evalFilter();
      }


    void listView1_DoubleClick( object sender, EventArgs e )
      {
      if ( onItemSelected != null )
        {
        if ( listView1.SelectedIndices.Count == 1 )
          onItemSelected( m_items[ listView1.SelectedIndices[ 0 ] ] );
        }
        else
        dropObject( false );
      }


    /// <summary>
    /// Reports the first selected row as an index into m_items, or -1 when the selection becomes
    /// empty.
    /// </summary>
    void listView1_SelectedIndexChanged( object sender, EventArgs e )
      {
      if ( onSelectionChanged != null )
        {
        if ( listView1.SelectedIndices.Count > 0 )
          onSelectionChanged( listView1.SelectedIndices[ 0 ] );
          else
          onSelectionChanged( -1 );
        }
      }


    /// <summary>
    /// Each key press extends the prefix and restarts the 15-tick timeout. The first row in current
    /// sort order whose object name starts with the prefix is selected and scrolled into view. The
    /// match is case-sensitive, and with no match nothing changes.
    /// </summary>
    void listView1_KeyPress( object sender, KeyPressEventArgs e )
      {
      m_keySearch += e.KeyChar;
      m_keyTimeout = 15;

      for ( int itemIndex = 0; itemIndex < m_items.Count; itemIndex++ )
        {
        BrowseItem bi = m_items[ itemIndex ];
        if ( bi.objName.StartsWith( m_keySearch ) )
          {
          listView1.Items[ itemIndex ].Selected = true;
          listView1.Items[ itemIndex ].Focused  = true;
          listView1.EnsureVisible( itemIndex );
          break;
          }
        }
      }


    /// <summary>
    /// After about 1.5 seconds without typing, the prefix is emptied so the next key starts a new
    /// search.
    /// </summary>
    private void timer1_Tick( object sender, EventArgs e )
      {
      if ( m_keyTimeout > 0 )
        {
        m_keyTimeout--;
        if ( m_keyTimeout == 0 ) m_keySearch = "";
        }
      }
    }
  }
