/*
 * Runs one projectile. It either flies under physics, with one impulse and then a custom gravity
 * force, or slides along its local x axis as a kinematic body. Start builds the collider, renderer
 * and rigidbody that Update and FixedUpdate rely on. A trigger hit raises an action event and
 * damages the target through ApplyDamage, which may add masks and may also spread faded splash
 * damage. The shell is destroyed when it leaves the bounds, stops being visible, reaches its
 * lifetime, uses up its hit count or fails a survival roll.
 */
using Defense.Core.Assets;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.LevelGame
{
    public class ShellController : MonoScriptable<ShellAsset, ShellMechanic>
    {
        /// <summary>
        /// Counts hits, but only while CollisionCount is nonzero.
        /// </summary>
        private int hitCount;
        /// <summary>
        /// Stays null until the end of Start; the splash query reads it.
        /// </summary>
        private Transform cachedTransform;
        private Rigidbody2D body;

        /// <summary>
        /// Masks are rolled only if SetDamage returns a non-null result whose kind is not
        /// DFNPHNPKIOI. Each TargetMasksChance entry is rolled on its own. The target must carry an
        /// IUnitSkillSource.
        /// </summary>
        private void ApplyDamage(Collider2D target, DamageInfo2 damage)
        {
            damage.Asset = this.Mechanic.GetAsset4();
            IUnitSkillSource receiver = target.GetComponent<IUnitSkillSource>();
            DamageInfo2 result = receiver.SetDamage(damage);
            bool applied = result != null && result.DamageKind != DamageKind.DFNPHNPKIOI;
            if (applied)
            {
                this.Mechanic.TargetMasksChance.ForEach(delegate(MaskAssetChance maskChance)
                {
                    bool rolled = CombatFormulas.RollChance(maskChance.chance);
                    if (rolled)
                    {
                        receiver.AddMask(maskChance.mask);
                    }
                });
            }
        }

        private void Update()
        {
            // Example: at y = -2 with a GroundCollisionHeight of -1.5, the shell is out of bounds
            // and also counts as a ground hit.
            bool outOfBounds = Mathf.Abs(base.transform.position.x) > 30f || (Mathf.Abs(base.transform.position.y) > 9f || base.transform.position.y < this.Mechanic.GroundCollisionHeight);
            if (outOfBounds)
            {
                bool hitGround = base.transform.position.y < this.Mechanic.GroundCollisionHeight;
                if (hitGround)
                {
                    // Ground hits pass an empty argument, while trigger hits pass a distance.
                    this.Mechanic.Actions.LevelEventSource.InvokeActoinEvent(ActionEvent.LHCHIBLMILI, string.Empty, base.gameObject);
                }
                BehaviourManager.Instance.DestroyGameObject(base.gameObject, 0f);
            }
            bool ballistics = this.Mechanic.Ballistics;
            if (ballistics)
            {
                bool rotateToVelocity = this.Mechanic.RotateToVelocity;
                if (rotateToVelocity)
                {
                    // Atan2 returns radians, and 57.29578 turns them into degrees, so a velocity
                    // of (0,1) gives 90.
                    float z = Mathf.Atan2(this.body.velocity.y, this.body.velocity.x) * 57.29578f;
                    base.transform.rotation = Quaternion.AngleAxis(z, new Vector3(0f, 0f, 1f));
                }
            }
            else
            {
                // Velocity.y is ignored on this path.
                base.transform.Translate(new Vector3(this.Mechanic.Velocity.x * Time.deltaTime, 0f, 0f));
            }
        }

        public void OnBecameInvisible()
        {
            bool canDestroy = BehaviourManager.Instance != null && base.gameObject != null;
            if (canDestroy)
            {
                BehaviourManager.Instance.DestroyGameObject(base.gameObject, 0f);
            }
        }

        public void OnTriggerEnter2D(Collider2D hitCollider)
        {
            bool activeSelf = hitCollider.gameObject.activeSelf;
            if (activeSelf)
            {
                // Takes the horizontal gap minus the shell radius and clamps it at zero. An offset
                // of 1.2 with a radius of 0.5 sends "0.7", and a target behind the shell sends 0.
                float offset = hitCollider.bounds.center.x - base.transform.position.x;
                float distance = Mathf.Clamp(offset - this.Mechanic.Radius, 0f, 3.4028235E+38f);
                this.Mechanic.Actions.LevelEventSource.InvokeActoinEvent(ActionEvent.LHCHIBLMILI, distance.ToString(), base.gameObject);
                this.ApplyDamage(hitCollider, this.Mechanic.CreateEffect());
                bool countsHits = this.Mechanic.CollisionCount != 0;
                if (countsHits)
                {
                    // SplashChance is a percentage, so 25 means splash when Random.value is below
                    // 0.25.
                    bool splash = this.Mechanic.SplashDamage && UnityEngine.Random.value * 100f < this.Mechanic.SplashChance;
                    if (splash)
                    {
                        List<Collider2D> list = CircleCastQueries.GetCollidersInCircle(this.cachedTransform.position, this.Mechanic.SplashRadius + this.Mechanic.Radius, LayerMask.GetMask(new string[]
                        {
                            "Unit"
                        }), true);
                        list.ForEach(delegate(Collider2D nearby)
                        {
                            bool isHitTarget = nearby == hitCollider;
                            if (!isHitTarget)
                            {
                                // Uses horizontal distance only, scaled by the search radius. A
                                // distance of 1 within a radius of 2 passes 0.5. The direct target
                                // is skipped so it is not damaged twice.
                                float nearbyDistance = Mathf.Abs(nearby.transform.position.x - this.cachedTransform.position.x);
                                float falloff = Mathf.Clamp01(nearbyDistance / (this.Mechanic.SplashRadius + this.Mechanic.Radius));
                                this.ApplyDamage(nearby, this.Mechanic.CreateFadedEffect4(falloff));
                            }
                        });
                    }
                    this.hitCount++;
                    bool exhausted = this.hitCount >= this.Mechanic.CollisionCount;
                    if (exhausted)
                    {
                        // Turns the collider off so no more triggers fire before the deferred
                        // destroy.
                        base.GetComponent<Collider2D>().enabled = false;
                        BehaviourManager.Instance.DestroyGameObject(base.gameObject, 0f);
                    }
                }
                // CollisionChance is the percent chance of surviving a hit, and at 100 this branch
                // never destroys the shell.
                bool destroyByChance = UnityEngine.Random.value * 100f > this.Mechanic.CollisionChance;
                if (destroyByChance)
                {
                    BehaviourManager.Instance.DestroyGameObject(base.gameObject, 0f);
                }
            }
        }

        public void Start()
        {
            // Adds all components at runtime, so body is null until Start has run.
            CircleCollider2D circleCollider2D = base.gameObject.AddComponent<CircleCollider2D>();
            base.gameObject.AddComponent<MeshRenderer>();
            circleCollider2D.isTrigger = true;
            this.body = base.gameObject.AddComponent<Rigidbody2D>();
            bool ballistics = this.Mechanic.Ballistics;
            if (ballistics)
            {
                this.body.AddForce(this.Mechanic.Velocity, ForceMode2D.Impulse);
            }
            else
            {
                // A kinematic body ignores forces, so the Translate in Update is the only thing
                // that moves it.
                this.body.isKinematic = true;
            }
            circleCollider2D.radius = this.Mechanic.Radius;
            // A lifetime of zero or less means no timed destroy.
            bool hasLifetime = this.Mechanic.Lifetime > 0f;
            if (hasLifetime)
            {
                BehaviourManager.Instance.DestroyGameObject(base.gameObject, this.Mechanic.Lifetime);
            }
            this.cachedTransform = base.transform;
        }

        public void FixedUpdate()
        {
            bool ballistics = this.Mechanic.Ballistics;
            if (ballistics)
            {
                // Adds Gravity every physics step on top of the impulse from Start.
                this.body.AddForce(this.Mechanic.Gravity, ForceMode2D.Force);
            }
        }
    }
}
