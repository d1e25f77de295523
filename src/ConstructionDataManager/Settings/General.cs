/*
 * Holds general display settings: coordinate order, display unit, and whether height and
 * descriptor are shown. Clone produces a new instance carrying the same field values.
 */
using System;

namespace ConstructionDataManager.Settings
{
  public class General
  {
    private CoordOrder coordOrder;
    private DisplayUnit displayUnit;
    /// <summary>
    /// Both show flags start true, while coordOrder and displayUnit start at their type's default
    /// value.
    /// </summary>
    private bool showHeight = true;
    private bool showDescriptor = true;

    public General() { }

    /// <summary>
    /// Returns Object, so callers cast the result back to General.
    /// </summary>
    public Object Clone()
    {
      General genSettings = new General();

      genSettings.coordOrder = coordOrder;
      genSettings.displayUnit = displayUnit;
      genSettings.showHeight = showHeight;
      genSettings.showDescriptor = showDescriptor;

      return genSettings;
    }

    public CoordOrder CoordOrder
    {
      get { return coordOrder; }
      set { coordOrder = value; }
    }

    public DisplayUnit DisplayUnit
    {
      get { return displayUnit; }
      set { displayUnit = value; }
    }

    public bool ShowHeight
    {
      get { return showHeight; }
      set { showHeight = value; }
    }

    public bool ShowDescriptor
    {
      get { return showDescriptor; }
      set { showDescriptor = value; }
    }
  }
}
