/*
 * Holds the character set that Cypher shifts within, where each character's position in the string
 * is its cipher index.
 */
using UnityEngine;

public class Constant
{
    public static string RESOURCE = "abcdefghiJklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
}
