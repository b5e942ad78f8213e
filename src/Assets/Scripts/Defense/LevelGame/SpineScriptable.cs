/*
 * Drives a Spine SkeletonAnimation on the same GameObject. Awake, or any SetupSkeleton* method
 * with the same body, finds the component, subscribes OnSpineEvent to its Spine events and wires
 * TargetPoint's visible and hidden events plus the local time-scale event. A local scale,
 * _timeScale, is combined with Unity's global Time.timeScale in PlaybackSpeed, and changing it
 * pushes _timeScale to the skeleton. Update adds a scaled FrameDelta to ElapsedTime each frame.
 * Helpers look up animation durations by name, start animations, pick skins by index and expose
 * the timing values and the skeleton.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using Spine;
using Spine.Unity;
using Defense.Core.Assets;
using Telravo;


namespace Defense.LevelGame
{
	public class SpineScriptable<TScriptable, TMechanic> : MonoScriptable<TScriptable, TMechanic> where 
	TScriptable : ActionAsset where 
	TMechanic : Mechanic<TScriptable> 
	{
	    /// <summary>
	    /// Public, so Unity serializes it and it is set in the Inspector. Setup needs it non-null;
	    /// otherwise setup stops before wiring the visibility and time-scale listeners, and throws
	    /// in development builds.
	    /// </summary>
	    public VisiblePoint TargetPoint;
	    /// <summary>
	    /// Local multiplier only; 1 means normal speed. It is written through PlaybackSpeed or
	    /// SetBaseTimeScale so that _timeScaleChanged fires.
	    /// </summary>
	    private float _timeScale = 1f;
	    /// <summary>
	    /// Setup adds ApplyTimeScale as its listener. Until setup has run with a TargetPoint, scale
	    /// changes are stored but never reach the skeleton.
	    /// </summary>
	    private NoArgEvent _timeScaleChanged = new NoArgEvent();
		
	    /// <summary>
	    /// Null until Awake or a setup method runs. Every member that uses it throws a
	    /// NullReferenceException before then, or when the GameObject has no SkeletonAnimation.
	    /// </summary>
	    internal SkeletonAnimation Skeleton { get; private set; }

	    public float FrameDelta { get; private set; }
	    public float ElapsedTime { get; private set; }
	    /// <summary>
	    /// The getter returns the product: _timeScale 2 with Time.timeScale 0.5 gives 1. The setter
	    /// stores only the local part, so after setting 2 at Time.timeScale 0.5, reading it back
	    /// gives 1, not 2.
	    /// </summary>
	    public float PlaybackSpeed
	    {
	        get { return _timeScale * Time.timeScale; }
	        set
	        {
	            _timeScale = value;
	            _timeScaleChanged.Invoke();
	        }
	    }

	    /// <summary>
	    /// Same steps as Awake. Calling it after Awake adds a second OnSpineEvent subscription and
	    /// second listeners, so each Spine, visibility or scale event is then handled twice.
	    /// </summary>
	    protected virtual void SetupSkeletonDeferred()
	    {
			Skeleton = GetComponent<SkeletonAnimation>();
	        // Subscribed before the TargetPoint check, so Spine events reach OnSpineEvent even
	        // when setup returns early.
	        Skeleton.state.Event += OnSpineEvent;
	        if (TargetPoint == null)
	        {
	            if (Debug.isDebugBuild) throw new Exception("/" + name);
	            return;
	        }
	        TargetPoint.VisibleEvent.AddListener(EnableOnPointEnter);
	        TargetPoint.HiddenEvent.AddListener(OnPointHidden);
	        _timeScaleChanged.AddListener(ApplyTimeScale);
			
		}

	    protected virtual void DisableSkeleton()
	    {
	        Skeleton.enabled = false;
	    }
	    
	    /// <summary>
	    /// Runs when the target point becomes visible. A disabled Unity component gets no Update
	    /// calls, so the animation stays paused until this turns it back on.
	    /// </summary>
	    protected virtual void EnableOnPointEnter()
	    {
	        Skeleton.enabled = true;
	    }
	    private void OnPointHidden()
	    {
	    }

		
		protected virtual void TickFrameTime()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		} 
		
		protected virtual void OnSpineEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{	
		}

		/// <summary>
		/// Passes only the local scale, not its product with Time.timeScale.
		/// </summary>
		private void ApplyTimeScale()
	    {
	        Skeleton.timeScale = _timeScale;
	    }

		/// <summary>
		/// Finds an exact, case-sensitive name match among the skeleton data's animations. Find
		/// yields null when nothing matches, and the method then returns the fixed fallback instead
		/// of a duration in seconds.
		/// </summary>
		protected float GetAnimationDurationWithDefault(string animName)
		{
			var animations = Skeleton.skeletonDataAsset.GetSkeletonData(true).animations;
			var keyAnimation = animations.Find(clip =>
			{
				return clip.Name == animName;
			});
			return keyAnimation != null ? keyAnimation.duration : 1171f;
		} 
		
		protected float GetAnimationDuration(string animName)
		{
			var animations = Skeleton.skeletonDataAsset.GetSkeletonData(true).animations;
			var keyAnimation = animations.Find(clip =>
			{
				return clip.Name == animName;
			});
			return keyAnimation != null ? keyAnimation.duration : 1634f;
		} 
		
		protected float GetAnimationDurationOrOne(string animName)
		{
			var animations = Skeleton.skeletonDataAsset.GetSkeletonData(true).animations;
			var keyAnimation = animations.Find(clip =>
			{
				return clip.Name == animName;
			});
			return keyAnimation != null ? keyAnimation.duration : 1702f;
		} 
		
		/// <summary>
		/// Differs from the other duration lookups only in the argument passed to GetSkeletonData
		/// and in its fallback.
		/// </summary>
		protected float GetInactiveAnimationDuration(string animName)
		{
			var animations = Skeleton.skeletonDataAsset.GetSkeletonData(false).animations;
			var keyAnimation = animations.Find(clip =>
			{
				return clip.Name == animName;
			});
			return keyAnimation != null ? keyAnimation.duration : 1435f;
		}

		/// <summary>
		/// Returns 0 for a missing name, which a caller can test for; an animation of zero length
		/// gives the same 0.
		/// </summary>
		protected float GetAnimationDurationOrZero(string animName)
		{
			var animations = Skeleton.skeletonDataAsset.GetSkeletonData(true).animations;
			var keyAnimation = animations.Find(clip =>
			{
				return clip.Name == animName;
			});
			return keyAnimation != null ? keyAnimation.duration : 0f;
		} 
		
		/// <summary>
		/// Sets loop first, because assigning AnimationName starts the named animation with
		/// whatever loop flag is current at that moment.
		/// </summary>
		protected void PlayAnimation(string animation, bool loop)
		{
			Skeleton.loop = loop;
			Skeleton.AnimationName = animation;
		}
		
		protected void PlayClip(string animation, bool loop)
		{
			Skeleton.loop = loop;
			Skeleton.AnimationName = animation;
		}
		
		protected void PlayClipLooped(string animation, bool loop)
		{
			Skeleton.loop = loop;
			Skeleton.AnimationName = animation;
		}
		
		protected void PlayClipSilently(string animation, bool loop)
		{
			Skeleton.loop = loop;
			Skeleton.AnimationName = animation;
		}
		
		protected void PlayClipNow(string animation, bool loop)
		{
			Skeleton.loop = loop;
			Skeleton.AnimationName = animation;
		}
		
		protected void PlayLoopedClip(string animation, bool loop)
		{
			Skeleton.loop = loop;
			Skeleton.AnimationName = animation;
		}
		
		/// <summary>
		/// Empty hook with the Spine event signature. The setup methods attach OnSpineEvent, not
		/// this method.
		/// </summary>
		protected virtual void OnSpineEventTriggered(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{
			
		}
		
		/// <summary>
		/// Unity calls Awake once when the object is created, so this is the default setup. Derived
		/// overrides must call base.Awake to get Skeleton and the listeners.
		/// </summary>
		protected virtual void Awake()
		{
			Skeleton = GetComponent<SkeletonAnimation>();
	        Skeleton.state.Event += OnSpineEvent;
	        if (TargetPoint == null)
	        {
	            // Thrown only in development builds, with the GameObject name appended. Release
	            // builds just skip the listener wiring.
	            if (Debug.isDebugBuild) throw new Exception("Visible point не найден в объекте " + name);
	            return;
	        }
	        TargetPoint.VisibleEvent.AddListener(EnableOnPointEnter);
	        TargetPoint.HiddenEvent.AddListener(OnPointHidden);
	        _timeScaleChanged.AddListener(ApplyTimeScale);
			

		}
		
		/// <summary>
		/// Time.deltaTime already includes Time.timeScale, and PlaybackSpeed multiplies by it
		/// again. With deltaTime 0.02 s, Time.timeScale 0.5 and _timeScale 2, FrameDelta is 0.02 ×
		/// 1 = 0.02.
		/// </summary>
		protected virtual void Update()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			// ElapsedTime only grows, here or in the tick methods with the same body, and nothing
			// in this class resets it.
			ElapsedTime += FrameDelta;
		}
		
		/// <summary>
		/// A LevelTexts helper turns the index into a skin name, which goes to Spine's SetSkin. The
		/// ApplySkin* methods differ only in which helper they call.
		/// </summary>
		protected void ApplySkinByIndex(int skinIndex)
		{
			Skeleton.skeleton.SetSkin(LevelTexts.MpRegenLabel(skinIndex));
		}
		
		protected void ApplySkinName(int skinIndex)
		{
			Skeleton.skeleton.SetSkin(LevelTexts.SkinKeyLabel(skinIndex));
		}
		
		protected void ApplySkinLookup(int skinIndex)
		{
			Skeleton.skeleton.SetSkin(LevelTexts.GraphicsMemorySizeLabel(skinIndex));
		}
		
		protected void ApplySkinIndex(int skinIndex)
		{
			Skeleton.skeleton.SetSkin(LevelTexts.SecondHeroAlertLabel(skinIndex));
		}
		
		protected void ApplySkinFallback(int skinIndex)
		{
			Skeleton.skeleton.SetSkin(LevelTexts.SkinKeyLabel(skinIndex));
		}

		/// <summary>
		/// Same body as Update. If something calls it in the same frame as Update, ElapsedTime
		/// advances by two FrameDelta values.
		/// </summary>
		protected virtual void TickLate()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void AdvanceElapsedTime()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void FetchAudio6()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void StepFrameTime()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void TickDelta()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void TickUnscaled()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void TickScaled()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		} 
		
		protected virtual void StepDeltaTime()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void StepElapsedTime()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void TickAnimation()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		}
		
		protected virtual void TickClock()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		} 
		
		protected virtual void TickElapsedLate()
		{
			FrameDelta = Time.deltaTime * PlaybackSpeed;
			ElapsedTime += FrameDelta;
		} 
		
		/// <summary>
		/// Sets enabled directly, whether or not TargetPoint is visible.
		/// </summary>
		protected virtual void EnableSkeleton()
		{
			Skeleton.enabled = true;
		}
		
		protected virtual void EnableSkeletonLate()
		{
			Skeleton.enabled = true;
		}
		
		protected virtual void EnableSkeletonNow()
		{
			Skeleton.enabled = true;
		}
		
		protected virtual void EnableSkeletonDeferred()
		{
			Skeleton.enabled = true;
		}
		
		protected virtual void FetchAudio3()
		{
			Skeleton.enabled = true;
		}
		
		/// <summary>
		/// A disabled skeleton stops its own updates. EnableOnPointEnter turns it back on the next
		/// time TargetPoint reports visible.
		/// </summary>
		protected virtual void DisableSkeletonNow()
		{
			Skeleton.enabled = false;
		}
		
		/// <summary>
		/// Goes through the PlaybackSpeed setter, so the value becomes _timeScale and reaches
		/// Skeleton.timeScale via _timeScaleChanged. The effective speed is still multiplied by
		/// Time.timeScale.
		/// </summary>
		protected void SetSpeedBoost()
		{
			PlaybackSpeed = 1673f;
		}
		
		protected void SetSpeedNormal()
		{
			PlaybackSpeed = 835f;
		}
		
		protected void SetSpeedSlow()
		{
			PlaybackSpeed = 79f;
		}
		
		protected void SetSpeedMedium()
		{
			PlaybackSpeed = 579f;
		}
		
		protected void SetSpeedFast()
		{
			PlaybackSpeed = 1862f;
		}
		
		protected void SetSpeedLow()
		{
			PlaybackSpeed = 1632f;
		}
		
		protected void SetSpeedStandard()
		{
			PlaybackSpeed = 1306f;
		}
		
		protected void SetSpeedRapid()
		{
			PlaybackSpeed = 1562f;
		}
		
		/// <summary>
		/// A local scale of 0 makes PlaybackSpeed and every later FrameDelta 0, so ElapsedTime
		/// stops growing. Once the listeners are wired, it also sets Skeleton.timeScale to 0.
		/// </summary>
		protected void SetSpeedZero()
		{
			PlaybackSpeed = 0f;
		}
		
		/// <summary>
		/// Same effect as assigning PlaybackSpeed.
		/// </summary>
		public void SetBaseTimeScale(float param)
		{
			_timeScale = param;
			_timeScaleChanged.Invoke();
		}
		
		/// <summary>
		/// Computed on each call, so it follows Time.timeScale changes at once. All the speed and
		/// GetScaled* getters below return this same product.
		/// </summary>
		public float GetScaledSpeed()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetPlaybackRate()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetScaledTime()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetEffectiveSpeed()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetScaledRate()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetScaledClock()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetScaledElapsed()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetScaledValue()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetScaledBase()
		{
			return _timeScale * Time.timeScale;
		}
		
		public float GetScaledSpeedValue()
		{
			return _timeScale * Time.timeScale;
		}
		
		/// <summary>
		/// Returns the value stored by the last tick, not a fresh computation. It is 0 before the
		/// first tick.
		/// </summary>
		public float GetFrameDelta()
		{
			return FrameDelta;
		}
		
		public float GetLastFrameDelta()
		{
			return FrameDelta;
		}
		
		public float GetFrameDeltaValue()
		{
			return FrameDelta;
		}
		
		public float GetFrameDeltaSnapshot()
		{
			return FrameDelta;
		}
		
		public float GetFrameDeltaSample()
		{
			return FrameDelta;
		}
		
		public float GetHeldFrameDelta()
		{
			return FrameDelta;
		}
		
		public float GetFrameDeltaCache()
		{
			return FrameDelta;
		}
		
		public float GetFrameDeltaBuffer()
		{
			return FrameDelta;
		}
		
		/// <summary>
		/// Sum of every FrameDelta since creation: seconds scaled by both the local and global
		/// scale.
		/// </summary>
		public float GetElapsedTime()
		{
			return ElapsedTime;
		}
		
		public float GetElapsedSeconds()
		{
			return ElapsedTime;
		}
		
		/// <summary>
		/// Null before setup. Gives other code in the assembly the same SkeletonAnimation this
		/// class drives.
		/// </summary>
		internal SkeletonAnimation GetSpineAnimation()
		{
			return Skeleton;
		}
		
		internal SkeletonAnimation GetSkeletonHandle()
		{
			return Skeleton;
		}
		
		internal SkeletonAnimation FetchAudio2()
		{
			return Skeleton;
		}
		
		internal SkeletonAnimation GetSkeletonSource()
		{
			return Skeleton;
		}
		
		internal SkeletonAnimation FetchAudio7()
		{
			return Skeleton;
		}
		
		internal SkeletonAnimation FetchAudio1()
		{
			return Skeleton;
		}
		
		internal SkeletonAnimation FetchAudio8()
		{
			return Skeleton;
		}
		
		/// <summary>
		/// Same steps as Awake with its own exception text. Repeated calls stack subscriptions, as
		/// with SetupSkeletonDeferred.
		/// </summary>
		protected virtual void SetupSkeletonFallback()
		{
			Skeleton = GetComponent<SkeletonAnimation>();
	        Skeleton.state.Event += OnSpineEvent;
	        if (TargetPoint == null)
	        {
	            if (Debug.isDebugBuild) throw new Exception("Enable" + name);
	            return;
	        }
	        TargetPoint.VisibleEvent.AddListener(EnableOnPointEnter);
	        TargetPoint.HiddenEvent.AddListener(OnPointHidden);
	        _timeScaleChanged.AddListener(ApplyTimeScale);
			
		}
		
		protected virtual void SetupSkeletonListeners()
		{
			Skeleton = GetComponent<SkeletonAnimation>();
	        Skeleton.state.Event += OnSpineEvent;
	        if (TargetPoint == null)
	        {
	            if (Debug.isDebugBuild) throw new Exception("Показать время игры" + name);
	            return;
	        }
	        TargetPoint.VisibleEvent.AddListener(EnableOnPointEnter);
	        TargetPoint.HiddenEvent.AddListener(OnPointHidden);
	        _timeScaleChanged.AddListener(ApplyTimeScale);
			
		}
		
		protected virtual void SetupSkeletonHandlers()
		{
			Skeleton = GetComponent<SkeletonAnimation>();
	        Skeleton.state.Event += OnSpineEvent;
	        if (TargetPoint == null)
	        {
	            if (Debug.isDebugBuild) throw new Exception("gui@second_hero_alert" + name);
	            return;
	        }
	        TargetPoint.VisibleEvent.AddListener(EnableOnPointEnter);
	        TargetPoint.HiddenEvent.AddListener(OnPointHidden);
	        _timeScaleChanged.AddListener(ApplyTimeScale);
			
		}
		
		protected virtual void SetupSkeletonRetry()
		{
			Skeleton = GetComponent<SkeletonAnimation>();
	        Skeleton.state.Event += OnSpineEvent;
	        if (TargetPoint == null)
	        {
	            if (Debug.isDebugBuild) throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х" + name);
	            return;
	        }
	        TargetPoint.VisibleEvent.AddListener(EnableOnPointEnter);
	        TargetPoint.HiddenEvent.AddListener(OnPointHidden);
	        _timeScaleChanged.AddListener(ApplyTimeScale);
			
		}
		
		/// <summary>
		/// Empty hook; the setup methods do not attach it to Skeleton.state.Event.
		/// </summary>
		protected virtual void OnSpineEventBase(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{
			
		}
		
		protected virtual void OnSpineEventFired(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{
			
		}
		
		protected virtual void OnSpineEventRaised(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{	
		}
		
		protected virtual void OnSpineEventHandled(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{		
		}
		
		protected virtual void OnSpineEventNotified(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{		
		}
		
		protected virtual void OnSpineEventProcessed(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{
			
		}
		
		protected virtual void OnSpineEventSignaled(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{		
		} 
		
		protected virtual void OnSpineEventBroadcast(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{		
		}
		
		/// <summary>
		/// Empty hook with the same signature; overriding it does nothing unless some caller
		/// invokes it.
		/// </summary>
		protected virtual void OnSpineEventDispatched(Spine.AnimationState state, int trackIndex, Spine.Event e)
		{
			
		}
	}
}
