using fertilizer.debug;
using UnityEngine;
using Log = fertilizer.debug.Log;

namespace Belvalio
{
}
