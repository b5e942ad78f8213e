/*
 * Groups a list of MissionLevelUp requirements into one condition for the level-up system. The
 * constructor hooks every requirement's OnComplete event, so each completion re-checks the whole
 * group and raises the inherited Completed event once all members report completed. Evaluate and
 * the many CanComplete variants answer on demand by running one of a set of private scans. Each
 * scan is List.Find with a per-requirement predicate, and no match means true. None of these
 * methods read the force argument; which completion check is used, and its boolean argument, is
 * fixed by the helper each one calls.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Telravo.Serialized;
using Telravo.Soomla;
using Defense.Core;
using Defense.Core.Assets;

using Telravo.LevelUp;

namespace Defense.LevelUp
{
  /// <summary>
  /// 레벨업에 필요한 데이터를 관리하는 게이트.
  /// </summary>
  public class RequirementGroup : global::Telravo.LevelUp.ConditionBase
  {
    /// <summary>
    /// Kept as the reference passed in, so the scans see later changes to the caller's list, but
    /// listeners are attached only to the items present at construction.
    /// </summary>
    private List<MissionLevelUp> requirements;

    /// <summary>
    /// A null list throws at ForEach. An empty list attaches no listeners, so Completed is never
    /// raised from here, even though Evaluate then returns true.
    /// </summary>
    public RequirementGroup ( List<MissionLevelUp> requirements )
    {
      this.requirements = requirements;

      // 등록
      this.requirements.ForEach ( delegate ( MissionLevelUp requirement )
      {
        // Each listener re-checks the whole group instead of counting completions, so one
        // requirement completing twice cannot make the group report early.
        requirement.OnComplete.AddListener ( delegate
        {
          this.OnRequirementCompleted (); // 체크
        } );
      } );
    }
    
    /// <summary>
    /// Every CanComplete variant ignores force and only forwards to a scan, and several share one
    /// scan: this method, CanCompleteNoneDoneD and CanCompleteNoneDoneE all return
    /// AreNoneCompletedD.
    /// </summary>
    public virtual bool CanCompleteNoneDoneB (
    bool force )
    {
      return AreNoneCompletedD ();
    }

    public virtual bool CanCompleteOuter (
    bool force )
    {
      return AreAllCompletedForcedB ();
    }

    public virtual bool CanCompleteNoneDoneC (
    bool force )
    {
      return AreNoneCompletedB ();
    }

    public virtual bool CanCompleteUnforced (
    bool force )
    {
      return AreNoneSnapshotCompleted ();
    }

    public virtual bool CanCompleteNoneDoneE (
    bool force )
    {
      return AreNoneCompletedD ();
    }

    public virtual bool CanCompletePlainD (
    bool force )
    {
      return AreAllCompleted ();
    }

    public virtual bool CanCompleteNoDone (
    bool force )
    {
      return AreNoneCompleted ();
    }

    public virtual bool CanCompleteNoneDone (
    bool force )
    {
      return AreNoneCompletedB ();
    }

    public virtual bool CanCompleteReady (
    bool force )
    {
      return AreNoneInCompletedState ();
    }

    public virtual bool CanCompleteNoneDoneD (
    bool force )
    {
      return AreNoneCompletedD ();
    }

    public virtual bool CanCompleteMid (
    bool force )
    {
      return AreAllInCompletedStateB ();
    }

    public virtual bool CanCompleteDone (
    bool force )
    {
      return AreNoneCompleted ();
    }

    public virtual bool CanCompleteReadyB (
    bool force )
    {
      return AreNoneInCompletedState ();
    }

    public virtual bool CanCompleteFlaggedAlt (
    bool force )
    {
      return AreAllCompletedB ();
    }

    public virtual bool CanCompleteActiveB (
    bool force )
    {
      return AreNoneSnapshotCompletedForced ();
    }

    public virtual bool CanCompleteFlaggedC (
    bool force )
    {
      return AreAllCompletedB ();
    }

    public virtual bool CanCompleteFlagged (
    bool force )
    {
      return AreAllInCompletedState ();
    }

    public virtual bool CanCompleteNoneDoneF (
    bool force )
    {
      return AreNoneCompletedB ();
    }

    public virtual bool CanCompleteFlaggedD (
    bool force )
    {
      return AreNoneCompletedC ();
    }

    public virtual bool CanCompleteActive (
    bool force )
    {
      return AreNoneSnapshotCompletedForced ();
    }

    public virtual bool CanCompleteNotDoneB (
    bool force )
    {
      return AreAllCompletedForced ();
    }

    public virtual bool CanCompletePlain (
    bool force )
    {
      return AreAllCompleted ();
    }

    public virtual bool CanCompleteNotDone (
    bool force )
    {
      return AreAllCompletedForced ();
    }

    public virtual bool CanCompleteFlaggedB (
    bool force )
    {
      return AreAllInCompletedState ();
    }

    public virtual bool CanCompletePlainB (
    bool force )
    {
      return AreAllCompleted ();
    }

    /// <summary>
    /// Only AreAllCompleted decides the result. With requirement A completed and B not,
    /// IsIncompleteMember(B) is true, Find returns B, and Evaluate returns false.
    /// </summary>
    public override bool Evaluate (
    bool force )
    {
      return AreAllCompleted ();
    }

    /// <summary>
    /// Runs for each completion that happens while every requirement passes. After the group is
    /// done, any further OnComplete from a member invokes Completed again.
    /// </summary>
    private void OnRequirementCompleted ()
    {
      if ( this.AreAllCompleted () )
      {
        Completed.Invoke ();
      }
    }

    /// <summary>
    /// Uses the same predicate as AreAllCompleted, so the two always agree.
    /// </summary>
    private bool AreAllCompletedB ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsIncompleteMember ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    /// <summary>
    /// True when no requirement passes IsCompletedOrSnapshot(false). It gives the same answer as
    /// AreNoneCompletedD, AreNoneCompleted and AreNoneCompletedB, because IsCompletedMemberB and
    /// IsCompletedMember test the same call.
    /// </summary>
    private bool AreNoneCompletedC ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsCompletedMemberB ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    private bool AreNoneCompletedD ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsCompletedMemberB ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    /// <summary>
    /// Like AreAllCompleted, but calls IsCompletedOrSnapshot with true; AreAllCompletedForcedB uses
    /// an identical test.
    /// </summary>
    private bool AreAllCompletedForced ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsIncompleteMemberForced ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    private bool AreAllCompletedForcedB ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsIncompleteMemberForcedB ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    /// <summary>
    /// With A completed and B not, Find stops at A and this returns false. It is true only if every
    /// member fails the check, or the list is empty.
    /// </summary>
    private bool AreNoneCompleted ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsCompletedMember ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    /// <summary>
    /// Uses the snapshot-only check IsCompletedSnapshot(true) instead of IsCompletedOrSnapshot;
    /// AreNoneSnapshotCompleted differs only by passing false.
    /// </summary>
    private bool AreNoneSnapshotCompletedForced ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsSnapshotCompletedForced ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    private bool AreNoneSnapshotCompleted ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsSnapshotCompleted ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    /// <summary>
    /// Scans CheckCompletedState(false) instead of IsCompletedOrSnapshot; AreAllInCompletedStateB
    /// repeats the same test.
    /// </summary>
    private bool AreAllInCompletedState ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsNotInCompletedState ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    private bool AreNoneInCompletedState ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsInCompletedState ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    /// <summary>
    /// The expected local makes this the same as returning IsCompletedSnapshot(false) directly.
    /// </summary>
    private static bool IsSnapshotCompleted (
    MissionLevelUp requirement )
    {
      bool expected = true;

      if ( requirement.IsCompletedSnapshot ( false ) == expected )
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// True when IsCompletedOrSnapshot(true) reports false, which makes Find in the forced All
    /// scans stop at the first unfinished member.
    /// </summary>
    private static bool IsIncompleteMemberForced (
    MissionLevelUp requirement )
    {
      return ( requirement.IsCompletedOrSnapshot ( true ) == false );
    }

    private static bool IsIncompleteMemberForcedB (
    MissionLevelUp requirement )
    {
      return ( requirement.IsCompletedOrSnapshot ( true ) == false );
    }

    private static bool IsSnapshotCompletedForced (
    MissionLevelUp requirement )
    {
      bool expected = true;

      if ( requirement.IsCompletedSnapshot ( true ) == expected )
      {
        return true;
      }

      return false;
    }

    private static bool IsCompletedMemberB (
    MissionLevelUp requirement )
    {
      bool expected = true;

      if ( requirement.IsCompletedOrSnapshot ( false ) == expected )
      {
        return true;

      }

      return false;
    }

    private static bool IsInCompletedState (
    MissionLevelUp requirement )
    {
      bool expected = true;

      if ( requirement.CheckCompletedState ( false ) == expected )
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Find returns null when nothing matches. So an empty list, or one where every member passes
    /// IsCompletedOrSnapshot(false), yields true.
    /// </summary>
    private bool AreAllCompleted ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsIncompleteMember ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    /// <summary>
    /// Shared by AreAllCompleted and AreAllCompletedB, and therefore by Evaluate and the completion
    /// listener.
    /// </summary>
    private static bool IsIncompleteMember (
    MissionLevelUp requirement )
    {
      return ( requirement.IsCompletedOrSnapshot ( false ) == false );
    }

    private bool AreNoneCompletedB ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsCompletedMember ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }

    private static bool IsCompletedMember (
    MissionLevelUp requirement )
    {
      bool expected = true;

      if ( requirement.IsCompletedOrSnapshot ( false ) == expected )
      {
        return true;

      }

      return false;
    }

    /// <summary>
    /// Logical inverse of IsInCompletedState; both pass false to CheckCompletedState.
    /// </summary>
    private static bool IsNotInCompletedState (
    MissionLevelUp requirement )
    {
      return ( requirement.CheckCompletedState ( false ) == false );
    }

    private bool AreAllInCompletedStateB ()
    {
      System.Predicate<MissionLevelUp> predicate =
      delegate ( MissionLevelUp requirement )
      {
        return IsNotInCompletedState ( requirement );
      };

      return
      this.requirements.Find ( predicate ) == null;

    }
  }
}
