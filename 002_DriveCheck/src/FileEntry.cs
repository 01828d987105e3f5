/*
 * Holds a path, length and checksum; the parameterless constructor leaves the strings null and
 * length zero.
 */
using System;


public sealed class FileEntry
{
	public String path;

	public long length;

	public String checksum;

	//generic constructor
	public FileEntry(String path, long length, String checksum)
	{
		//assign all the variables
		this.path = path;
		this.length = length;
		this.checksum = checksum;
	}


	public FileEntry()
	{
	}
}
