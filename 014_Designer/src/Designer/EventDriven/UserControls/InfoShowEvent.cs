/*
 * Holds a show name and a list of image paths, with a Clone that makes a new instance holding the
 * same values.
 */
using System.Collections.Generic;

namespace Designer.EventDriven.UserControls
{
  public class InfoShowEvent
  {
    public List<string> ImagePathList { get; set; }
    public string ShowName { get; set; }

    public InfoShowEvent()
    {
      ShowName = "HeloHello!";
      ImagePathList = new List<string>();
    }

    public InfoShowEvent(string name)
    {
      ShowName = name;
      ImagePathList = new List<string>();
    }

    public InfoShowEvent(string name, List<string> bb)
    {
      ShowName = name;
      ImagePathList = bb;
    }

    public InfoShowEvent Clone()
    {
      // The new instance is given this instance's list object itself, so both share one list.
      return new InfoShowEvent(this.ShowName, this.ImagePathList);
    }
  }
}
