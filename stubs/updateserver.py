"""Stand-in for the exam update server, which can't be had here: answers CheckUpdate at
/examservice/updateserver.asmx from updates.txt beside it (exam id, newest version, update file
name). The answer is the update file name when that exam has a newer version than VersionNum,
and an empty string when it is up to date or unknown.

python3 stubs/updateserver.py PORT"""
import os
from soap import serve


def version(text):
    return [int(part) if part.isdigit() else 0 for part in text.split(".")]


def check_update(args, headers):
    with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "updates.txt")) as table:
        for line in table:
            row = line.split()
            if len(row) == 3 and row[0] == args["idExamInfor"] and version(row[1]) > version(args["VersionNum"]):
                return row[2]
    return ""


serve("/examservice/updateserver.asmx", "http://updates.example/ExamService/", {"CheckUpdate": check_update})
