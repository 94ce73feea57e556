/* Stand-in for the Windows CE device's Coredll.dll: the two functions Program.cs calls, each printing its call. */
#include <stdio.h>

void SystemIdleTimerReset(void)
{
	printf("SystemIdleTimerReset\n");
}

void PowerPolicyNotify(int powermode, int flags)
{
	printf("PowerPolicyNotify(%d, %d)\n", powermode, flags);
}
