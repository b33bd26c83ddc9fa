/*
 * Short link shapes: Root pairs Code and Link with a Last timestamp, RootGenere has the same pair
 * without it, and RootListen holds codes with a LastStart and LastEnd pair.
 */
using System;

namespace DRADANOR.LibManager.Interfaces {
  public interface IShortUrlEnt {
    public interface RootSearch {
      string Code { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
      DateTime LastStart { get; set; }
      DateTime LastEnd { get; set; }
    }
    public interface Root {
      string Code { get; set; }
      string Link { get; set; }
      DateTime Last { get; set; }
    }
    public interface RootGenere {
      string Code { get; set; }
      string Link { get; set; }
    }
  }
}
