using System;


public sealed class FileEntry
{
	public String path;

	public long length;

	public String checksum;

	//generic constructor
	public FileEntry(String k, long l, String g)
	{
		//assign all the variables
		path = k;
		length = l;
		checksum = g;
	}


	public FileEntry()
	{
	}
}
