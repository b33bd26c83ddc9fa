/*
 * Access key shapes: RootSearch keys by Code, RootListen filters by lists, RootGenere is the input
 * to IAccessKeyRepository.Genere, and Root is what Search and Genere return.
 */
using System;

namespace DRADANOR.LibManager.Interfaces {
  public interface IAccessKeyEnt {
    public interface RootSearch {
      string Code { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
      string[] EnvironList { get; set; }
      string[] BranchList { get; set; }
      string[] TermList { get; set; }
      string[] UserList { get; set; }
    }
    /// <summary>
    /// Has no Code, Auth, Start or End; those appear only on Root.
    /// </summary>
    public interface RootGenere {
      string Name { get; set; }
      string Environ { get; set; }
      string Branch { get; set; }
      string Term { get; set; }
      string User { get; set; }
    }
    public interface Root {
      string Code { get; set; }
      string Name { get; set; }
      string Auth { get; set; }
      string Environ { get; set; }
      string Branch { get; set; }
      string Term { get; set; }
      string User { get; set; }
      /// <summary>
      /// Start and End are non-nullable DateTime, so an unset value is DateTime.MinValue.
      /// </summary>
      DateTime Start { get; set; }
      DateTime End { get; set; }
    }
  }
}
