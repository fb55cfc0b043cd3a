using System;
using UnityEngine.Events;

[Serializable]
public class EventFloat : UnityEvent<float>
{
}
