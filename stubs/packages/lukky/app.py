# Stand-in for the application: loads the settings it is given and prints what it started with.
import argparse
import json
import os
import sys

parser = argparse.ArgumentParser()
parser.add_argument("--config", required=True)
config = parser.parse_args().config
with open(config) as file:
    settings = json.load(file)
print(f"cwd={os.getcwd()} config={config} settings={settings} no_user_site={sys.flags.no_user_site}")
