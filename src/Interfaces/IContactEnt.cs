/*
 * Contact shapes where Environ and Code together form the search key, and Type uses the
 * IContactEntType enum.
 */
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Interfaces {
  public interface IContactEnt {
    public interface RootSearch {
      string Environ { get; set; }
      string Code { get; set; }
    }
    public interface RootListen {
      string[] EnvironList { get; set; }
      string[] CodeList { get; set; }
      string[] NameList { get; set; }
    }
    public interface Root {
      string Environ { get; set; }
      string Code { get; set; }
      IContactEntType Type { get; set; }
      string Name { get; set; }
      string Email { get; set; }
      string Phone { get; set; }
    }
  }

  /// <summary>
  /// The converter writes IContactEntType by member name, so Technology becomes "Technology" rather
  /// than 3, and an unset Type reads as NotInformed.
  /// </summary>
  [JsonConverter(typeof(JsonStringEnumConverter))]
  public enum IContactEntType {
    NotInformed,
    Commercial,
    Financial,
    Technology
  }
}
