/*
 * Water quality levels, ordered so that higher quality has a higher value.
 */
using UnityEngine;

public enum WaterQuality { High = 2, Medium = 1, Low = 0 };
