/*
 * Declares an empty screen type; all its behaviour comes from SAUIScreenBase.
 */
using UnityEngine;
using WeldaNex;

public class UIScreenFreeBattle : SAUIScreenBase
{
}
