/*
 * Push frequency choices: All is 0, Single 1, Never 2.
 */
using System;

public enum PropPushType
{
    All,
    Single,
    Never
}
