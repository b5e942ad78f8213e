/*
 * Named subclasses of UnityEvent taking zero to four generic arguments, with no members of their
 * own.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Telravo
{
    public class NoArgEvent : UnityEvent { };
    public class OneArgEvent<T> : UnityEvent<T> { };
    public class TwoArgEvent<T, K> : UnityEvent<T, K> { };
    public class ThreeArgEvent<T, K, D> : UnityEvent<T, K, D> { };
    public class FourArgEvent<T, K, D, E> : UnityEvent<T, K, D, E> { };
}
