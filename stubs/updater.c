/*
 * Stand-in for the maker's flash updater (update/UsbfUpdater.exe), which the firmware update
 * menu starts while the serial port is closed. It only says that it ran.
 */
#include <stdio.h>

int main(void)
{
    printf("UsbfUpdater stand-in: ran\n");
    return 0;
}
