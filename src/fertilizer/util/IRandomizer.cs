/*
 * Random helpers: probability hits, a value, int or float ranges, and picking an item from a list
 * or a sequence.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace fertilizer.util {
  public interface IRandomizer {

    bool Hit (float probability);

    float Value { get; }

    int Range (int min, int max);
    float Range (float min, float max);

    T SelectFrom<T> (IList<T> list);

    T SelectFrom<T> (IEnumerable<T> items);
  }
}
