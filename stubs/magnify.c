/* Stand-in for Windows' Magnifier (magnify.exe): the program only starts it,
 * finds it by the name "magnify" and kills it, so this one just waits. */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
