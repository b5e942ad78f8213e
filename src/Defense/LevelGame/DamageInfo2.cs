/*
 * Holds the inputs for one hit: power, multiplier, an active flag, payload text and an asset
 * reference, plus a damage kind that only this class can set. Every Compute method passes the
 * whole object to CombatFormulas.GetHitTotal and returns its result, so they all give the same
 * number for the same state. The four kind getters each read the same backing field.
 */
namespace Defense.LevelGame
{
    public class DamageInfo2
    {
        public float Power;
        public float Multiplier;
        public bool IsActive;
        public string Payload;
        public Telravo.Serialized.Scriptable Asset;
        
        /// <summary>
        /// Written only through the private DamageKind setter, which the constructors and
        /// ApplyDamageKind use.
        /// </summary>
        private DamageKind damageKind;
        
        public DamageKind DamageKind
        {
            get
            {
                return this.damageKind;
            }
            private set
            {
                this.damageKind = value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public DamageKind GetDamageKind()
        {
            return this.damageKind;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public DamageKind ReadDamageKind()
        {
            return this.damageKind;
        }

        public float ComputeDamage()
        {
            return CombatFormulas.GetHitTotal(this);
        }

        public float ComputeShieldedDamage()
        {
            return CombatFormulas.GetHitTotal(this);
        }

        /// <summary>
        /// With only a payload, the kind defaults to Special, whereas the parameterless constructor
        /// picks Normal. Power and Multiplier stay 0 in all three constructors.
        /// </summary>
        public DamageInfo2(string payload)
        {
            this.DamageKind = DamageKind.Special;
            this.Payload = payload;
        }
        
        public void ApplyDamageKind(DamageKind damageKind)
        {
            this.DamageKind = damageKind;
        }

        public float ComputeArmoredDamage()
        {
            return CombatFormulas.GetHitTotal(this);
        }

        public float ComputeCriticalDamage()
        {
            return CombatFormulas.GetHitTotal(this);
        }

        public float ComputeRawDamage()
        {
            return CombatFormulas.GetHitTotal(this);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public DamageKind FetchDamageKind()
        {
            return this.damageKind;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        public DamageKind PeekDamageKind()
        {
            return this.damageKind;
        }
        
        public override string ToString()
        {
            // For Power 2 and Multiplier 1.5 this contains "P:2 M:1.5". IsActive and Asset are not
            // included.
            return "Damage object: P:" + Power + " M:" + Multiplier + ". Class:" + DamageKind + " PlayLoad:" + Payload;
        }

        /// <summary>
        /// Sets the kind through ApplyDamageKind rather than the setter; both write the same field.
        /// </summary>
        public DamageInfo2(DamageKind damageKind, string payload = "")
        {
            ApplyDamageKind(damageKind);
            this.Payload = payload;
        }
        
        public float ComputeFinalDamage()
        {
            return CombatFormulas.GetHitTotal(this);
        }
        
        public float ComputeTotalDamage()
        {
            return CombatFormulas.GetHitTotal(this);
        }

        public DamageInfo2()
        {
            this.DamageKind = DamageKind.Normal;
        }
    }
}
