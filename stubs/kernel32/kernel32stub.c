/* A stand-in for the volume device that DriveCheck reaches through kernel32 (DiskInterop.KernelMethods):
   CreateFile opens the drive named at the end of the path (from its first '/'), DeviceIoControl answers
   FSCTL_GET_VOLUME_BITMAP with a bitmap built from that filesystem's real block counts (statvfs: used
   blocks first, then free ones), in batches of the caller's buffer size with ERROR_MORE_DATA, and
   CloseHandle releases the handle. Mono maps SetLastError to errno. */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/statvfs.h>

#define FSCTL_GET_VOLUME_BITMAP 0x9006F
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234
/* Larger filesystems count several blocks as one cluster, so a map takes at most 128 batches of 32768. */
#define MAX_CLUSTERS (1 << 22)

struct volume
{
	int64_t clusters;
	int64_t used;
};

void *CreateFile(const char *path, uint32_t access, uint32_t share, void *security, uint32_t disposition,
		uint32_t flags, void *templateFile)
{
	const char *drive = strchr(path, '/');
	struct statvfs fs;
	if (drive == NULL || statvfs(drive, &fs) != 0)
	{
		errno = ERROR_FILE_NOT_FOUND;
		return (void *)-1;
	}
	uint64_t scale = fs.f_blocks / MAX_CLUSTERS + 1;
	struct volume *volume = malloc(sizeof *volume);
	volume->clusters = fs.f_blocks / scale;
	volume->used = (fs.f_blocks - fs.f_bfree) / scale;
	errno = 0;
	return volume;
}

/* The input is the starting cluster (rounded down to a whole byte); the output is StartingLcn,
   BitmapSize (clusters from there to the end) and one bit per cluster, 1 = used. */
int DeviceIoControl(void *device, uint32_t code, void *inBuffer, uint32_t inSize, void *outBuffer,
		uint32_t outSize, uint32_t *bytesReturned, void *overlapped)
{
	struct volume *volume = device;
	int64_t start;
	memcpy(&start, inBuffer, sizeof start);
	start &= ~7LL;
	int64_t remaining = volume->clusters - start;
	if (code != FSCTL_GET_VOLUME_BITMAP || remaining <= 0)
	{
		errno = ERROR_INVALID_PARAMETER;
		return 0;
	}
	int64_t *header = outBuffer;
	unsigned char *bits = (unsigned char *)outBuffer + 16;
	int64_t count = remaining < (int64_t)(outSize - 16) * 8 ? remaining : (int64_t)(outSize - 16) * 8;
	header[0] = start;
	header[1] = remaining;
	memset(bits, 0, (count + 7) / 8);
	for (int64_t i = 0; i < count && start + i < volume->used; i++)
		bits[i / 8] |= 1 << (i % 8);
	*bytesReturned = 16 + (count + 7) / 8;
	errno = count < remaining ? ERROR_MORE_DATA : 0;
	return count == remaining;
}

int CloseHandle(void *handle)
{
	free(handle);
	return 1;
}
