/*
 * Plain data for one spoken line: icon, message, name, appear way and time, with soundID
 * defaulting to -1; init does nothing.
 */
using UnityEngine;
public class SpeakItem  {

	public int ID=0;
	public string headIcon = "xx";
	public string messeage = "";
	public int appearWay = 0;
	public string name="";
	public int soundID = -1;
	public float time;

	public void init()
	{
	}
}
