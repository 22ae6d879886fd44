/*
 * Holds the state of one endless-mode run (levels played, health, kills, rolls, locks, three
 * charge counters, restarts, a checkpoint flag and the dice in use) and exposes it through
 * JsonFx-named properties for serialization. Start sets health and locks for a run, Play appends
 * each level, Reset zeroes everything, and Copy clears this instance and then takes another's
 * values. Ordering and the ==, <, > operators rank only by level count and then kills, whereas
 * Equals and GetHashCode use every field.
 */
using fertilizer.util;
using Pathfinding.Serialization.JsonFx;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace Belvalio{
	public class EndlessLevelProgress : IComparable, IComparable<EndlessLevelProgress>{
		private int health = 0;
		private int monstersKilled = 0;
		private int rolls = 0;
		private int locks = 0;

		private int chargeMagic = 0;
		private int chargePower = 0;
		private int chargeLuck = 0;

		private int restarts = 0;

		private bool checkpoint = false;

		/// <summary>
		/// Levels in the order Play added them; its Count drives Score and CompareTo.
		/// </summary>
		private List<int> levelsPlayed = new List<int>();
		private List<Dice> diceInUse = new List<Dice>();

		public EndlessLevelProgress(){
		}

		[JsonName("levelsPlayed")]
		public List<int> LevelsPlayed{
			get{ return levelsPlayed; } 
			set{ levelsPlayed = value; }
		}

		[JsonName("diceInUse")]
		public List<Dice> DiceInUse{
			get{ return diceInUse; } 
			set{ diceInUse = value; }
		}

		[JsonName("health")]
		public int Health{
			get{ return health; }
			set{ health = value; }
		}

		[JsonName("rolls")]
		public int Rolls{
			get{ return rolls; }
			set{ rolls = value; }
		}

		[JsonName("monstersKilled")]
		public int MonstersKilled{
			get{ return monstersKilled; }
			set{ monstersKilled = value; }
		}

		[JsonName("locks")]
		public int Locks{
			get{ return locks; }
			set{ locks = value; }
		}

		[JsonName("chargeMagic")]
		public int ChargeMagic{
			get{ return chargeMagic; }
			set{ chargeMagic = value; }
		}

		[JsonName("chargePower")]
		public int ChargePower{
			get{ return chargePower; }
			set{ chargePower = value; }
		}

		[JsonName("chargeLuck")]
		public int ChargeLuck{
			get{ return chargeLuck; }
			set{ chargeLuck = value; }
		}

		[JsonName("restarts")]
		public int Restarts{
			get{ return restarts; }
			set{ restarts = value; }
		}

		[JsonName("checkpoint")]
		public bool Checkpoint {
			get{ return checkpoint; }
			set{ checkpoint = value; }
		}

		public int Score{
			// Ten points per level, minus ten per restart, plus one per kill; for example, 5
			// levels, 1 restart and 7 kills give 50 - 10 + 7 = 47. The expression is an int, so
			// CeilToInt leaves it unchanged, and it goes negative when restarts outnumber levels.
			get{ return Mathf.CeilToInt(levelsPlayed.Count*10 - restarts*10 + monstersKilled); }
		}

		public void Play(int level){
			levelsPlayed.Add(level);
		}

		/// <summary>
		/// Only health and locks are set and checkpoint is cleared; levels, kills, restarts,
		/// charges and dice are kept, so call Reset first for a fresh run.
		/// </summary>
		public void Start(int health, int locks){
			this.health = health;
			this.checkpoint = false;
			this.locks = locks;
		}

		public void Copy(EndlessLevelProgress other){
			// Clearing first makes the AddRange calls replace the lists' contents rather than
			// append to them; this instance keeps its own list objects.
			this.Reset ();
			levelsPlayed.AddRange (other.levelsPlayed);
			health = other.health;
			monstersKilled = other.monstersKilled;
			rolls = other.rolls;
			diceInUse.AddRange (other.diceInUse);
			chargeLuck = other.chargeLuck;
			chargeMagic = other.chargeMagic;
			chargePower = other.chargePower;
			checkpoint = other.checkpoint;
			restarts = other.restarts;
			locks = other.locks;
		}

		public void Reset(){
			levelsPlayed.Clear ();
			monstersKilled = 0;
			health=0;
			rolls = 0;
			chargePower = 0;
			chargeMagic = 0;
			chargeLuck = 0;
			locks = 0;
			restarts = 0;
			checkpoint = false;
			diceInUse.Clear ();
		}

		public bool Started{
			get{ return Is.NotEmpty (levelsPlayed); }
		}

		/// <summary>
		/// Unlike the typed overload, a null argument throws here instead of ranking below this
		/// instance.
		/// </summary>
		public int CompareTo(object obj){
			if (obj == null) {
				throw new ArgumentNullException ("EndlessLevelProgress");
			}
			EndlessLevelProgress otherProgress = obj as EndlessLevelProgress;
			if (otherProgress == null) {
				throw new ArgumentException ("Trying to compare endless level progress to something else");
			} else {
				return CompareTo (otherProgress);
			}
		}

		public int CompareTo(EndlessLevelProgress other){
			// A null other ranks below this one. More levels wins regardless of kills, and only on
			// equal level counts do kills decide; for example, 3 levels with 10 kills against 3
			// levels with 4 kills gives a positive result.
			if (other == null || levelsPlayed.Count>other.levelsPlayed.Count) {
				return 1;
			} else if (levelsPlayed.Count<other.levelsPlayed.Count){
				return -1;
			} else {
				return monstersKilled.CompareTo (other.monstersKilled);
			}
		}

		public override bool Equals(object obj) {
			if (obj is EndlessLevelProgress) {
				EndlessLevelProgress other = (EndlessLevelProgress)obj;
				return (other.chargeLuck == chargeLuck &&
					other.chargeMagic == chargeMagic &&
					other.chargePower == chargePower &&
					Are.ContentEqual (other.diceInUse, diceInUse) &&
					Are.ContentEqual (other.levelsPlayed, levelsPlayed) &&
					other.health == health &&
					other.monstersKilled == monstersKilled &&
					other.rolls == rolls &&
					other.locks == locks &&
					other.restarts == restarts && 
					other.checkpoint == checkpoint);
			} else {
				return false;
			}
		}

		public override int GetHashCode ()
		{
			// Collects the same fields Equals compares, scalars first, then dice, then levels.
			List<object> values = new List<object> ();
			values.Add (chargeLuck);
			values.Add (chargeMagic);
			values.Add (chargePower);
			values.Add (health);
			values.Add (monstersKilled);
			values.Add (rolls);
			values.Add (locks);
			values.Add (restarts);
			values.Add (checkpoint);
			diceInUse.ForEach ((d)=>values.Add(d));
			levelsPlayed.ForEach ((l) => values.Add (l));
			return MathUtil.CreateHashCode (values.ToArray ());
		}

		#region Logical Operators

		public static bool operator >(EndlessLevelProgress progress1, EndlessLevelProgress progress2){
			// The left operand must be non-null, because CompareTo is called on it.
			return progress1.CompareTo (progress2) > 0;
		}

		public static bool operator <(EndlessLevelProgress progress1, EndlessLevelProgress progress2){
			return progress1.CompareTo (progress2) < 0;
		}

		public static bool operator ==(EndlessLevelProgress progress1, EndlessLevelProgress progress2){

			// ReferenceEquals is used so these null checks do not re-enter this operator.
			if (System.Object.ReferenceEquals (progress1, null) && System.Object.ReferenceEquals (progress2, null)) {  
				return true;
			} else if ((!System.Object.ReferenceEquals (progress1, null) && System.Object.ReferenceEquals (progress2, null)) ||
				(System.Object.ReferenceEquals (progress1, null) && !System.Object.ReferenceEquals (progress2, null))) { 
				return false;
			}
			// Two runs with the same level count and kills are == even if health, dice or other
			// fields differ.
			return progress1.CompareTo (progress2) == 0;
		}

		public static bool operator !=(EndlessLevelProgress progress1, EndlessLevelProgress progress2){
			return !(progress1 == progress2);
		}

		#endregion Logical Operators

	}
}
