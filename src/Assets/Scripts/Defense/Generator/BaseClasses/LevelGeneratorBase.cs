/*
 * Abstract base for level generators that keeps the level asset, a shared random source and a
 * difficulty. Subclasses supply sizes and the generation step by overriding the virtual hooks,
 * which otherwise return 0 or do nothing.
 */
using Defense.Core.Assets;
using UnityEngine;
using System;

namespace Defense.Generator
{
  public abstract class LevelGeneratorBase
  {
    protected LevelGeneratorAsset levelAsset;
    protected System.Random random;
    private float difficulty;
    /// <summary>
    /// A value of -1 means the cached size has not been computed yet. If ComputeCachedSize itself
    /// returns -1, it is recomputed on every read.
    /// </summary>
    private int cachedSize = -1;
    public LevelGeneratorBase(LevelGeneratorAsset levelAsset, System.Random random, int difficulty)
    {
      this.levelAsset = levelAsset;
      this.random = random;
      // The int difficulty is widened to float here. After construction it can only be read.
      this.Difficulty = difficulty;
    }
    public int Size
    {
      // Unlike CachedSize, this recomputes the size on every read.
      get
      {
        return ComputeSize();
      }
    }
    protected float Difficulty
    {
      get
      {
        return difficulty;
      }
      private set
      {
        difficulty = value;
      }
    }
    public int CachedSize
    {
      get
      {
        if (cachedSize == -1)
        {
          cachedSize = ComputeCachedSize();
        }
        return cachedSize;
      }
    }
    protected virtual int ComputeSize()
    {
      return 0;
    }
    protected virtual int ComputeCachedSize()
    {
      return 0;
    }
    public virtual void Generate()
    {
    }
  }
}
