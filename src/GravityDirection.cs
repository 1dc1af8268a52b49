/*
 * Declares ten gravity directions: none, single edges, opposite-edge pairs, and centers.
 */
using UnityEngine;

public enum GravityDirection
{
  None,
  Left,
  Right,
  Top,
  Bottom,
  LeftRight,
  TopBottom,
  HorizontalCenter,
  VerticalCenter,
  Center,
}
