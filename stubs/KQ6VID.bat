#!/bin/sh
# Stand-in for the game's batch file, which would start the emulator and play the video.
echo "KQ6VID.bat stand-in ran in $(pwd)"
